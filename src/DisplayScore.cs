using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class DisplayScore : MonoBehaviour
{
    public Text casovac;
    float spustac;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float t = Time.timeSinceLevelLoad - spustac;
        // Example: t = 75 gives minuty 3 and sekundy 45.00, shown as 3:45.00.
        string minuty = ((int)(300 - t) / 60).ToString();
        string sekundy = ((300 - t) % 60).ToString("00.00");
        {
            casovac.text = minuty + ":" + sekundy;
            // Compares whole seconds, so it fires on every frame from 300.0 up to just below 301.
            if ((int)t == 300)
                SceneManager.LoadScene("Koniec");
        }

        
    }
}
