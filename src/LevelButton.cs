/*
 * Public fields for a level button: label text, unlock value and three star objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour
{
    public Text LevelText;
    public int unLocked;

    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;

}
