/*
 * Holds one level-select button's label, unlock value and stars, which LevelesManger1 fills in.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton1 : MonoBehaviour
{
    public Text LevelText;
    public int unLocked;

    public GameObject Star1;
    public GameObject Star2;
    public GameObject Star3;

}
