/*
 * Holds both scores, which collisioncontrol raises through score1 and score2, shows them in two
 * Text components, and loads "gameover" once either score reaches maxscore.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scorecontroller : MonoBehaviour
{
    
    public int scoreplayer1;
    public int scoreplayer2;
    public int maxscore;
    public GameObject goforp1;
    public GameObject goforp2;
    private void Start() 
    {
        
    }
     /// <summary>
     /// Uses &gt;= so that a maxscore of zero ends the game at once.
     /// </summary>
     void Update()
    {if(scoreplayer1>=maxscore||scoreplayer2>=maxscore)
     {
         SceneManager.LoadScene("gameover");
     }
    }
    private void FixedUpdate() 
    {   
        goforp1.GetComponent<Text>().text = scoreplayer1.ToString();
        goforp2.GetComponent<Text>().text = scoreplayer2.ToString();
    }

    public void score1()
    {scoreplayer1++;}

    public void score2()
    {scoreplayer2++;}
}
