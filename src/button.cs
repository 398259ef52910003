/*
 * PressButton replaces the current scene with the one named "Game".
 */
using UnityEngine.SceneManagement;
using UnityEngine;
public class button : MonoBehaviour
{
    
    public void PressButton()
    {SceneManager.LoadScene("Game");}

    
}
