/*
 * Holds the label, unlock value and star objects for a level button.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton3 : MonoBehaviour
{
    public Text LevelText;
    public int unLocked;
    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;
}
