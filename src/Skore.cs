/*
 * Keeps one running score in a static instance and shows it on scoreText's Text. Collect hides and
 * destroys a picked-up object and adds its value.
 */
using UnityEngine;
using UnityEngine.UI;
public class Skore : MonoBehaviour
{
    public static Skore instancia = null;
    public GameObject scoreText;
    private int score;
    private Text scoreTex;

    private void Awake()
    {
        if (instancia == null)
        {
            instancia = this;
        }
        else if (instancia != null)
        {
            // A second Skore destroys its own object. Destroy takes effect later, so the lines
            // below still run for that copy.
            Destroy(gameObject);
        }
                

        scoreTex = scoreText.GetComponent<Text>();
        scoreTex.text = "Skore: " + score.ToString();
    }

    public void Collect(int hodnota, GameObject objekt)
    {
        objekt.GetComponent<Renderer>().enabled = false;
        objekt.GetComponent<Collider>().enabled = false;
        Destroy(objekt);
        score = score + hodnota;
        scoreTex.text = "Skore: " + score.ToString();
    }



}
