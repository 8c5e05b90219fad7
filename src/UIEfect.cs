/*
 * Plays the reward animation on a results screen: StarEfects turns on three particle and three
 * effect objects, then a coroutine waits one second, swaps the collect button for the next button
 * and adds the reward to GameMan's scores.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIEfect : MonoBehaviour
{
    public GameObject ParticleMany;
    public GameObject ParticleDaimond;
    public GameObject ParticleCupa;
    public GameObject EfectMany;
    public GameObject EfectDaimond;
    public GameObject EfectCupa;
    public GameMan gamadd;
    public  GameObject Collectbutton;
    public GameObject Nexttbutton;
    public GameObject cure1;
    public GameObject cure2;
    public GameObject cure3;
    public GameObject cure4;
    public GameObject cure5;

    // Start is called before the first frame update
    void Start()
    {

    }
    void Update(){
    }

    public void StarEfects()
    {
      ParticleMany.SetActive(true);
      ParticleDaimond.SetActive(true);
      ParticleCupa.SetActive(true);
      EfectMany.SetActive(true);
      EfectDaimond.SetActive(true);
      EfectCupa.SetActive(true);  
      StartCoroutine(Addscore()); 
    }

   

    IEnumerator Addscore ()
    {
       yield return new WaitForSeconds(1f);
       Collectbutton.SetActive(false);
       Nexttbutton.SetActive(true);
        GameMan.CupaScore += 1;
        // Each call of StarEfects starts its own coroutine, so calling it twice adds 20 ManyScore,
        // 1 CupaScore and 2 DaimondScore twice.
        gamadd.ManyScore += 20;
        GameMan.DaimondScore += 2;
    }
}
