using UnityEngine;

public class ParkingManager2 : MonoBehaviour
{
    public GameObject arrow_1, arrow_2;
    public GameObject park3;

    // Start is called before the first frame update
    void Start()
    {
        // Second arrow and third spot remain hidden until this spot is entered.
        arrow_2.SetActive(false);
        park3.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col){

        if(col.tag == "Player"){
            Debug.Log("Found 1");
            // This spot is removed a second later, while the arrows switch immediately.
            Destroy(this.gameObject, 1f);
            arrow_1.SetActive(false);
            arrow_2.SetActive(true);
            park3.SetActive(true);
        }
    }
}
