/*
 * When a collider tagged "box" enters, borrows the UI objects from the dialogue component on the
 * same object, hides the main UI, shows the dialogue panel and starts the first exchange.
 */
using UnityEngine;

public class triger : MonoBehaviour
{
    public GameObject ui;
    public GameObject uitext;
    public GameObject box1;
    public GameObject box2;
    public GameObject box3;
    public GameObject odoor;
    public GameObject cdoor;
   
    // Use this for initialization
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnTriggerEnter(Collider other)
    {
        // Equals compares ordinally and case-sensitively, so this matches only "box", not the
        // "Box" tag that dialogue handles.
        if (other.tag.Equals("box"))
        {
            Debug.Log("pirate");
            ui = gameObject.GetComponent<dialogue>().ui;
            ui.SetActive(false);
            uitext = gameObject.GetComponent<dialogue>().uitext;
            uitext.SetActive(true);
            gameObject.GetComponent<dialogue>().nstart();
            box1 = gameObject.GetComponent<dialogue>().box1;
            box1.SetActive(false);

        }
    }

}
