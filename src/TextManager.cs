/*
 * Keeps a running score and shows it in two UI Text components, the second with a "/25" suffix.
 * Collectibles are passed in through Collect, and the first instance is shared through a static
 * field.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextManager : MonoBehaviour
{
    public static TextManager instance = null;
    public GameObject scoreTextObj;
    public GameObject finalTextObj;
    private int score;
    private Text scoreText;
    private Text finalText;

    void Start()
    {

    }


    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != null)
        {
            Destroy(gameObject);
        }

        // Both labels start at "Score: 0", because score is zero until Collect is first called.
        scoreText = scoreTextObj.GetComponent<Text>();
        scoreText.text = "Score: " + score.ToString();
        finalText = finalTextObj.GetComponent<Text>();
        finalText.text = "Score: " + score.ToString();


    }

    public void Collect(int passedValue, GameObject passedObject)
    {
        // The collider is turned off first because Destroy only takes effect at the end of the
        // frame, and this stops the object from triggering again before then.
        passedObject.GetComponent<Collider>().enabled = false;
        AudioSource yay = GetComponent<AudioSource>();
        yay.Play();
        Destroy(passedObject);
        score = score + passedValue;
        scoreText.text = "Score: " + score.ToString();
        if (score >= 25)
        {
            Debug.Log("Level Hurrah");
        }
        finalText.text = "Score: " + score.ToString() + "/25";
    }


}
