using UnityEngine.UI;
using UnityEngine;
public class NewBehaviourScript : MonoBehaviour    //this is the class
{
	public Text texting;
	public int num = 10;
	// Use this for initialization
	void Start()
	{
		// Overrides any Inspector-assigned Text; needs Text on this GameObject.
		texting = GetComponent<Text>();
	}

	// Update is called once per frame
	void Update()
	{
		texting.text = "" + num;
	}
}
