/*
 * Draws a vertical health bar in the top-left corner. Each frame Update picks one of eleven
 * textures from the player's Life in steps of ten. OnGUI then draws the outline texture and the
 * chosen fill in the same rectangle, whose size is set in Start.
 */
using UnityEngine;

public class BarraDeVida : MonoBehaviour {
 public Texture vida_100;  
 public Texture vida_90;
 public Texture vida_80;
 public Texture vida_70;
 public Texture vida_60;
 public Texture vida_50;
 public Texture vida_40;
 public Texture vida_30;
 public Texture vida_20;
 public Texture vida_10;  
 public Texture vida_00; 
	public UnitPlayer UPlayer;
	
 public Texture contorno;
 
  private Texture textura_atual;  
 
 private float altura, largura, posicaox, posicaoy;   
 
 
	// Use this for initialization
	void Start () {  
      
   // Screen.height / 200 is integer division, so the size grows in whole steps: at 768 pixels high
   // it gives 3, making the bar 300 tall and 30 wide.
   altura = 100 * (Screen.height / 200);
   largura = 10 * (Screen.height / 200);
   posicaox = 5;
   posicaoy = 5;
   
	}
	
	// Update is called once per frame
	void Update () {
		   // Each range includes its upper bound, so only one branch matches: Life 90 picks
		   // vida_90, 91 picks vida_100, and anything at or below 0 picks vida_00.
		   if(UPlayer.Life >90){
		   textura_atual = vida_100;
		   } 
		   
		   if(UPlayer.Life>80 && UPlayer.Life <=90){
		   textura_atual = vida_90;
		   } 
		   
		   if(UPlayer.Life>70 && UPlayer.Life <=80){
		   textura_atual = vida_80;
		   } 
		   if(UPlayer.Life>60 && UPlayer.Life <=70){
		   textura_atual = vida_70;
		   }
		   if(UPlayer.Life>50 && UPlayer.Life <=60){
		   textura_atual = vida_60;
		   } 
		   if(UPlayer.Life>40 && UPlayer.Life <=50){
		   textura_atual = vida_50;
		   }
		   if(UPlayer.Life>30 && UPlayer.Life <=40){
		   textura_atual = vida_40;
		   } 
		   if(UPlayer.Life>20 && UPlayer.Life <=30){
		   textura_atual = vida_30;
		   } 
		   if(UPlayer.Life >10 && UPlayer.Life <=20){
		   textura_atual = vida_20;
		   } 
		   if(UPlayer.Life >0 && UPlayer.Life <=10){
		   textura_atual = vida_10;
		   }   
		   if(UPlayer.Life <=0){
		   textura_atual = vida_00;
		   }
		  
		   
 
      
	   
	}
	
	
	void OnGUI(){
	// The outline is drawn first, so the fill is drawn over it.
	GUI.DrawTexture (new Rect (posicaox,posicaoy, largura,altura),contorno);
      GUI.DrawTexture (new Rect (posicaox,posicaoy, largura,altura),textura_atual);  
    }
	
	
	
}
