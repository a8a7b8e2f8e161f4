/*
 * Each challenge button holds one of these. check sets the lock state from iswon and the challenge
 * number, and shows a gold sprite on the first child for won races. click then updates the shared
 * race button, stores the choice in PlayerPrefs "maa", and sets up and spawns the opponent.
 * challengenumber is 1-based and indexes 0-based arrays through challengenumber - 1.
 */
using UnityEngine;
using UnityEngine.UI;


public class startchallenge : MonoBehaviour {

    public int challengenumber = 1;
    public Sprite gold;
    public int iswon;
    public int unlocked;

    public void check()
    {

        // A won challenge always counts as unlocked.
        if (iswon == 1)
        {
          transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(0).GetComponent<Image>().sprite = gold;
            unlocked = 1;
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(false);

            // When not won, only challenges 1, 101, 201, 301 and 401 start unlocked; every other
            // number stays locked.
            if (challengenumber == 1 || challengenumber == 201 || challengenumber == 101 || challengenumber == 301 || challengenumber == 401)
            {
                unlocked = 1;
            }
            else
            {
                unlocked = 0;
            }
        }
    }

    public void click()
    {
        // Challenge 1 is allowed even if check never ran and unlocked is still 0.
        if (unlocked == 1 || challengenumber == 1)
        {
            GameObject.Find("startcompetion").GetComponent<Button>().interactable = true;
            GameObject.Find("startcompetiontext").GetComponent<Text>().text = "Race";
        }
        else
        {
            GameObject.Find("startcompetion").GetComponent<Button>().interactable = false;
            GameObject.Find("startcompetiontext").GetComponent<Text>().text = "Locked";
        }

        // The rank shown comes from the text on this button's second child; names must have at
        // least challengenumber entries.
        GameObject.Find("opponentnametext").GetComponent<Text>().text = GameObject.Find("enemy").GetComponent<enemy>().names[challengenumber - 1] + "\nRank " + transform.GetChild(1).GetComponent<Text>().text;

        PlayerPrefs.SetInt("maa", challengenumber);

        GameObject.Find("enemyspawn").GetComponent<enemyspawn>().name = GameObject.Find("enemy").GetComponent<enemy>().names[challengenumber - 1];
        GameObject.Find("enemyspawn").GetComponent<enemyspawn>().moponumero = GameObject.Find("enemyspawn").GetComponent<enemyspawn>().enemybiketype[challengenumber - 1];

        // The spawner receives the 0-based index, so challenge 101 becomes 100, matching
        // names[100] and enemybiketype[100] used above.
        GameObject.Find("enemyspawn").GetComponent<enemyspawn>().challengenumber = challengenumber - 1;
        GameObject.Find("enemyspawn").GetComponent<enemyspawn>().spawnenemy();

    }

}
