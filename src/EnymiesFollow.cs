using UnityEngine;

public class EnymiesFollow : MonoBehaviour
{
    public GameObject Enymie1;
    public GameObject Enymie2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

  /// <summary>
  /// Fires only if one of the two colliders is a trigger; only the Player tag wakes both enemies.
  /// </summary>
  private void OnTriggerEnter(Collider other) {
      if (other.tag == "Player")
      {
          Enymie1.SetActive(true);
          Enymie2.SetActive(true);
      }
  }

}
