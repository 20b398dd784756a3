using UnityEngine;

public class ParkingManager : MonoBehaviour
{
    public GameObject arrow_old, arrow_new;
    public GameObject park2;

    // Start is called before the first frame update
    void Start()
    {
        // The next arrow and next spot stay hidden until the player reaches this spot.
        arrow_new.SetActive(false);
        park2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col){

        if(col.tag == "Player"){
            Debug.Log("Found 1");
            // Destruction waits one second; the switches below still happen at once.
            Destroy(this.gameObject, 1f);
            arrow_old.SetActive(false);
            arrow_new.SetActive(true);
            park2.SetActive(true);
        }
    }
}
