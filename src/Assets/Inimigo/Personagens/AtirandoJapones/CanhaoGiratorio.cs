/*
 * Fires bursts from the rotating cannon. Update starts the Atirar coroutine whenever tiro is true,
 * and the coroutine clears tiro at once so only one burst runs at a time. Each burst waits a
 * second and plays the firing animation. It then, six times over, flashes the muzzle effect, plays
 * the sound and spawns a bullet at the shooter's position and rotation.
 */
using UnityEngine;
using System.Collections;

public class CanhaoGiratorio : MonoBehaviour {
	private float Tempo;

	public GameObject BalaCanhaoGiratorio;
	public GameObject AtiradorCanhaoGiratorio;
    public GameObject EfeitoTiro;
	/// <summary>
	/// Gate between bursts; true lets the next Update start a new one.
	/// </summary>
	public bool tiro=true;
	// Use this for initialization
	void Start () {
       
       // Hidden until a shot, so the flash shows only for the 0.05 s after each spawn.
       EfeitoTiro.SetActive(false);
       
	}
	
	// Update is called once per frame
	void Update () {
		
		if(tiro == true){
			StartCoroutine(Atirar());
		}
		
	}

	/// <summary>
	/// Timing is a 1 s wait, then six cycles of 0.25 s plus 0.05 s, so a burst lasts 1 + 6 × 0.3 =
	/// 2.8 s before tiro turns true again.
	/// </summary>
	IEnumerator Atirar() {
    tiro=false;
    yield return new WaitForSeconds(1);
	    animation.Play("CanhaoGiratorioAtirando");
        yield return new WaitForSeconds(.25f);
        EfeitoTiro.SetActive(true);
        audio.Play();
        Instantiate(BalaCanhaoGiratorio, AtiradorCanhaoGiratorio.transform.position, AtiradorCanhaoGiratorio.transform.rotation);
        yield return new WaitForSeconds(.05f);
        EfeitoTiro.SetActive(false);

        yield return new WaitForSeconds(.25f);
        EfeitoTiro.SetActive(true);
        audio.Play();
        Instantiate(BalaCanhaoGiratorio, AtiradorCanhaoGiratorio.transform.position, AtiradorCanhaoGiratorio.transform.rotation);
        yield return new WaitForSeconds(.05f);
        EfeitoTiro.SetActive(false);

        yield return new WaitForSeconds(.25f);
        EfeitoTiro.SetActive(true);
        audio.Play();
        Instantiate(BalaCanhaoGiratorio, AtiradorCanhaoGiratorio.transform.position, AtiradorCanhaoGiratorio.transform.rotation);
        yield return new WaitForSeconds(.05f);
        EfeitoTiro.SetActive(false);

        yield return new WaitForSeconds(.25f);
        EfeitoTiro.SetActive(true);
        audio.Play();
        Instantiate(BalaCanhaoGiratorio, AtiradorCanhaoGiratorio.transform.position, AtiradorCanhaoGiratorio.transform.rotation);
        yield return new WaitForSeconds(.05f);
        EfeitoTiro.SetActive(false);

        yield return new WaitForSeconds(.25f);
        EfeitoTiro.SetActive(true);
        audio.Play();
        Instantiate(BalaCanhaoGiratorio, AtiradorCanhaoGiratorio.transform.position, AtiradorCanhaoGiratorio.transform.rotation);
        yield return new WaitForSeconds(.05f);
        EfeitoTiro.SetActive(false);

        yield return new WaitForSeconds(.25f);
        EfeitoTiro.SetActive(true);
        audio.Play();
        Instantiate(BalaCanhaoGiratorio, AtiradorCanhaoGiratorio.transform.position, AtiradorCanhaoGiratorio.transform.rotation);
        yield return new WaitForSeconds(.05f);
        EfeitoTiro.SetActive(false);
        // Set last so bursts never overlap; the next burst starts on the following frame.
        tiro = true;
    }

}
