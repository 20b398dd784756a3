using UnityEngine;

public class PlaneManager : MonoBehaviour
{
    public GameObject plane;
    public GameObject cone;

    // Start is called before the first frame update
    void Start()
    {
        // Marker and cone start visible whatever their state in the scene.
        plane.SetActive(true);
        cone.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col){

        if(col.tag == "Player"){
            // Only a Player-tagged collider clears them; this object goes after one second.
            Destroy(this.gameObject, 1f);
            plane.SetActive(false);
            cone.SetActive(false);
        }
    }
}
