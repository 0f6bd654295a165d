/*
 * Runs a two-part cutscene conversation. Entering a "Box" trigger opens the first exchange, and
 * next() steps through it and then opens the door and removes the enemy. Entering "Box2" starts
 * the second exchange, and finishing it reveals the pin, whose pickup shows box3. The index i is
 * the cursor shared by the triggers and next(): nstart and the Box2 branch seed it, and next()
 * reads and advances it. Start must run before any trigger, because it fills in the lines and
 * hides the dialogue panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Invector;
using ConsoliDLL;

public class dialogue : MonoBehaviour
{
    public Text textbox;
    public GameObject uitext;
    public GameObject cdoor;
    public GameObject odoor;
    public GameObject box1;
    public GameObject box2;
    public GameObject box3;
    public GameObject pin;
	bool ftext = false;
	bool stext = false;
    public GameObject enemy;
    public GameObject ui;
    /// <summary>
    /// Holds the index of the next line to show, not the line currently on screen.
    /// </summary>
    int i;
    /// <summary>
    /// Filled in Start; the triggers show 0 and 4, next() the rest to 26, and it stops advancing at 27.
    /// </summary>
    public string[] scenedialogue = new string[28];
    public GameObject image1;
    public GameObject image2;
    // Use this for initialization
    void Start()
    {
        scenedialogue[0] = "hey captain ! now time for some break";
        scenedialogue[1] = "ohh. break time can i go outside for some refreshment and meet my fellow pirate";
        scenedialogue[2] = "dont be smart captain, you can only free for few minutes for some lunch, then you back to this prison";
        scenedialogue[3] = "mean i have to eat here. okay, i meet my fellow pirate later ";

        scenedialogue[4] = "hello captain Carrick Morgan !";
        scenedialogue[5] = "do i know you";
        scenedialogue[6] = "no you dont know me but your famous so everyone know you";
        scenedialogue[7] = "so wanna tell me, how did you caught?";
        scenedialogue[8] = "some of fellow pirate betray me and others ";
        scenedialogue[9] = "why?";
        scenedialogue[10] = "captain finn murphy ! he gave them some money ,so they join them";
        scenedialogue[11] = "ohhh ! such a shame that they betray their captain for some money ";
        scenedialogue[12] = "so now you wanna take revenge from them?";
        scenedialogue[13] = "yeah. i gonna take revenge from captain Finn Murphy and set free my fellow pirates";
        scenedialogue[14] = "so first you need to escape from this prison";
        scenedialogue[15] = "any idea how to escape from prison? .";
        scenedialogue[16] = "there are guards everywhere its impossible to escape from here ";
        scenedialogue[17] = "how we gonna defeat them without any weapon";
        scenedialogue[18] = "hahahaha dont vary, i'm captain Carrick morgan !";
        scenedialogue[19] = "this is a piece of cake for me to escape from this prison";
        scenedialogue[20] = "do you wanna escape from here too?";
        scenedialogue[21] = "yeah. i have to escape , but dont know how.";
        scenedialogue[22] = "we gonna break this prison togather, so be ready";
        scenedialogue[23] = "okay captain";
        scenedialogue[24] = "not just captain call me, captain Carrick morgan !";
        scenedialogue[25] = "yes captain Carrick Morgan";
        scenedialogue[26] = "Take the knife.";
        scenedialogue[27] = "After taking the knife i go back to my prison";
        uitext.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void start()
    {
       
    }
    public void next()
    {
        if (i <= 3)
        {
            textbox.text = scenedialogue[i];
            i++;
        }
        else if (i.Equals(4)&&!ftext)
        {
            // The fourth call ends the first exchange without moving i, and ftext stops this
            // branch from running again.
            cdoor.SetActive(false);
            odoor.SetActive(true);
            uitext.SetActive(false);
            image1.SetActive(false);
            box2.SetActive(true);
            ftext = true;
            GameObject.Destroy(enemy);
        }
        else if (i < 27 && i > 3)
        {
            textbox.text = scenedialogue[i];
            i++;
        }
        else if (i.Equals(27))
        {
          
            // Later calls land here again and repeat these activations, which change nothing once
            // they have been applied.
            uitext.SetActive(false);
            image2.SetActive(false);
            pin.SetActive(true);
            
            
           
        }
    }
    public void nstart()
    {
        textbox.text = scenedialogue[0];
        i = 1;
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.tag.Equals("Box"))
        {
            // Sets the speed of the FollowTarget component on this object to zero while the first
            // exchange plays.
            GetComponent<FollowTarget>().speed = 0;
            uitext.SetActive(true);
            image1.SetActive(true);
            nstart();
            box1.SetActive(false);

        }
        else if (other.tag.Equals("Box2"))
        {
            textbox.text = scenedialogue[4];
            i = 5;
            uitext.SetActive(true);
            image2.SetActive(true);
            box2.SetActive(false);
        }
        else if (other.tag.Equals("Pin"))
        {
            box3.SetActive(true);
            // Destroy takes effect at the end of the frame, after box3 has been shown.
            GameObject.Destroy(pin);
         } 
    }


}
