/*
 * Lets one UI element pick a single variant of a vehicle part in one category, then record it,
 * price it and show it on the model. select reads the current vehicle index from rendercamera and
 * checks PlayerPrefs to see whether this variant was paid for. It writes the choice into saveparts
 * and rendertiedot and sets that category's price field on saveparts. It then calls
 * saveparts.check, switches the visible child objects through showparts and lastly calls
 * rendertiedot.calculatepowers2. Every scene object is looked up by name on each call, and
 * GameObject.Find skips inactive objects and returns null on a miss, so a missing or inactive
 * object ends the call with a NullReferenceException.
 */
using UnityEngine;

/// <summary>
/// Each instance holds one variant (number) in one category (isexhaust); all other state lives in
/// the scene objects it looks up by name.
/// </summary>
public class selectparts : MonoBehaviour
{
    /// <summary>
    /// number is the 1-based variant index, and showparts acts only on 1 to 5. bought is
    /// overwritten on every select with the stored paid flag, where 0 means unpaid or no key. mopo
    /// is refreshed from rendercamera on every select and feeds both the PlayerPrefs key and the
    /// price.
    /// </summary>
    public int number=1; public int bought;public int mopo;
    /// <summary>
    /// Category selector, going by the PlayerPrefs key words used for each value: 0 rim, 2 brake, 3
    /// suspension, 4 turbo, 5 nitro. In select, 1 and every value outside 0 to 5 take the exhaust
    /// path.
    /// </summary>
    public int isexhaust;
    /// <summary>
    /// Nothing is cached here, so each select call finds every object again by name.
    /// </summary>
    void Start()         
    {
    
       
    }

    /// <summary>
    /// Runs the selection in a fixed order: play the sound, load the paid flag and store the
    /// choice, set the price, call check, show the parts, and recalculate.
    /// </summary>
    public void select()
    {
      // The sound plays first, so it is still heard if a later lookup throws.
      GameObject.Find("sound1").GetComponent<sound1>().soitaalennus();
      // Read fresh on each call so the key and the price below use whatever rendercamera holds
      // now, not a value from an earlier selection.
      mopo=GameObject.Find("renderplace").GetComponent<rendercamera>().mopo;
      if(isexhaust==2)
      {
      // The key is the vehicle index, the category word and the variant joined as text: mopo 2 and
      // number 3 give "2brakepaid3". PlayerPrefs.GetInt returns 0 for a missing key, so a variant
      // with no stored flag reads as unpaid. The brake choice goes to saveparts.brake but to
      // rendertiedot.boughtchasis, and it pairs with the chassisparent objects in showparts.
      bought=PlayerPrefs.GetInt(mopo+"brakepaid"+number);
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().brake=number;
      GameObject.Find("mopo33").GetComponent<rendertiedot>().boughtchasis=number;
      }
      else if(isexhaust==0)
      {
            // The same key pattern for rims: mopo 0 and number 4 read "0rimpaid4".
            bought=PlayerPrefs.GetInt(mopo+"rimpaid"+number);
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().rim=number;
     GameObject.Find("mopo33").GetComponent<rendertiedot>().boughtrim=number;

      }
            else if(isexhaust==3)
      {      bought=PlayerPrefs.GetInt(mopo+"suspensionpaid"+number);
      // Suspension pairs with the iskarinpaikka children in showparts.
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().suspension=number;
       GameObject.Find("mopo33").GetComponent<rendertiedot>().boughtsuspension=number;
      }
                  else if(isexhaust==4)
      {      bought=PlayerPrefs.GetInt(mopo+"turbopaid"+number);
      // Turbo pairs with turbonpaikka, which has only two variant objects in showparts.
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().turbo=number;
       GameObject.Find("mopo33").GetComponent<rendertiedot>().boughtturbo=number;
      }
                  else if (isexhaust==5) 
      {  bought=PlayerPrefs.GetInt (mopo + "nitropaid" + number);
			                            // Nitro pairs with the nitronpaikka children in showparts.
			                            GameObject.Find ("savepartsbutton").GetComponent<saveparts> ().nitro = number;
			                            GameObject.Find ("mopo33").GetComponent<rendertiedot> ().boughtnitro = number;

      }
      else{      bought=PlayerPrefs.GetInt(mopo+"exhaustpaid"+number);
                                    // Reached for isexhaust 1 and any value outside 0 to 5. The
                                    // line above read the "exhaustpaid" key, and the choice is
                                    // stored as saveparts.exhaust and rendertiedot.boughtmotor.
                                    GameObject.Find("savepartsbutton").GetComponent<saveparts>().exhaust=number;
		GameObject.Find ("mopo33").GetComponent<rendertiedot> ().boughtmotor = number;
      }
      // A second chain over the same isexhaust values sets the price field for each category:
      // prize3 brake, prize2 rim, prize4 suspension, prize5 turbo, prize6 nitro, and prize for the
      // fallback. The price is 5000*(mopo+1) only when the variant is unpaid and number is above
      // 1; otherwise it is 0. For example, mopo 0 gives 5000 and mopo 3 gives 20000.
      if(isexhaust==2)
      {	
           // Any nonzero stored value counts as paid, not just 1.
           if(bought==0)
      {
           // Variant 1 is always free, whatever its stored flag says.
           if(number>1)
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3=5000*(mopo+1); 
           else  GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3=0; 
      }
      else{
         // An already paid variant costs nothing to select again.
         GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize3=0;       
      }
      }
                  else if(isexhaust==0)
      {	
           if(bought==0)
      {
           if(number>1)
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2=5000*(mopo+1); 
           else  GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2=0; 
      }
      else{
          GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize2=0;        
      }
      }
                  else if(isexhaust==3)
      {	
           if(bought==0)
      {
           if(number>1)
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize4=5000*(mopo+1); 
           else  GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize4=0; 
      }
      else{
         GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize4=0;        
      }
      }
                  else if(isexhaust==4)
      {	
           if(bought==0)
      {
           if(number>1)
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize5=5000*(mopo+1); 
           else  GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize5=0; 
      }
      else{
          GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize5=0;       
      }
      }
                  else if (isexhaust == 5) 
      {	
           if(bought==0)
      {
           if(number>1)
		GameObject.Find ("savepartsbutton").GetComponent<saveparts> ().prize6 = 5000 * (mopo + 1); 
           else  GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize6=0; 
      }
      else{
          GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize6=0;        
      }
      }
      else
      { 
      // This fallback matches the one in the first chain, so the same isexhaust values that wrote
      // saveparts.exhaust also set prize.
      if(bought==0)
      {
           if(number>1)
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize=5000*(mopo+1); 
           else  GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize=0; 
      }
      else{
          GameObject.Find("savepartsbutton").GetComponent<saveparts>().prize=0;        
      }
      }
      // check is called only after this call has written both the chosen variant and its price to
      // saveparts, so anything check reads from those fields holds the new selection. Calling it
      // earlier would hand it the previous one.
      GameObject.Find("savepartsbutton").GetComponent<saveparts>().check();
      // The visible parts switch before the recalculation below, in the same frame as the data
      // change.
      showparts();
      // Called last, after the matching bought field on rendertiedot has been set above.
      GameObject.Find("mopo33").GetComponent<rendertiedot>().calculatepowers2();
    }

    /// <summary>
    /// Shows exactly one variant object under the category's parent by toggling SetActive on
    /// children at fixed positions. The child order in the hierarchy must match the variant order,
    /// and GetChild throws if the parent has fewer children than the index used. A number outside 1
    /// to 5 changes no child, but the rear wheel move at the end still runs.
    /// </summary>
    public void showparts()
    {
// isexhaust 2 uses the chassisparent children.
if(isexhaust==2)
{
  if(number==1){
          // For number n, child n-1 is switched on and the other four of children 0 to 4 are
          // switched off. Children after index 4 are never touched. For example, number 3 leaves
          // only child 2 active.
          GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(true);
  GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
          }
       else if(number==2){
        GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(true);
              GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
          }
            else if(number==3){
            GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(true);
GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
          }
                else if(number==4){
                GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(true);
GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(false);
          }
                    else if(number==5){
                    GameObject.Find("chassisparent").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("chassisparent").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("chassisparent").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("chassisparent").transform.GetChild(4).gameObject.SetActive(true);
          }
}
else if(isexhaust==5){
  if(number==1){
          // Same pattern for nitro: variant n shows child n-1 among children 0 to 4.
          GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(true);
  GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
       else if(number==2){
        GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(true);
              GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
            else if(number==3){
            GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(true);
GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
                else if(number==4){
                GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(true);
GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
                    else if(number==5){
                    GameObject.Find("nitronpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("nitronpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("nitronpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("nitronpaikka").transform.GetChild(4).gameObject.SetActive(true);
          }
}

else if(isexhaust==4){
  // The turbo parent uses only children 0 and 1. Variant 1 shows child 0, and every variant from 2
  // to 5 shows child 1, so those four share one visible model.
  if(number==1){
          GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(true);
  GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(false);
          }
       else if(number==2){
        GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
          }
            else if(number==3){
            GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
          }
                else if(number==4){
                GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
          }
                    else if(number==5){
                    GameObject.Find("turbonpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("turbonpaikka").transform.GetChild(1).gameObject.SetActive(true);
          }
}
else if(isexhaust==3){
  if(number==1){
          // Same one-of-five pattern for suspension under iskarinpaikka.
          GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(true);
  GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
       else if(number==2){
        GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(true);
              GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
            else if(number==3){
            GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(true);
GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
                else if(number==4){
                GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(true);
GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(false);
          }
                    else if(number==5){
                    GameObject.Find("iskarinpaikka").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("iskarinpaikka").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("iskarinpaikka").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("iskarinpaikka").transform.GetChild(4).gameObject.SetActive(true);
          }
}


else if(isexhaust==1){

     if(number==1){
          // Reached only for isexhaust 1. Exhaust variant n shows child n-1 of putkenpaikka1.
          GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(true);
  GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
          }
       else if(number==2){
        GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(true);
              GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
          }
            else if(number==3){
            GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(true);
GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
          }
                else if(number==4){
                    GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(true);
GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(false);
          }
                    else if(number==5){
                   GameObject.Find("putkenpaikka1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("putkenpaikka1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("putkenpaikka1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("putkenpaikka1").transform.GetChild(4).gameObject.SetActive(true);
          }
}

else{

  // The wheel branch is reached for isexhaust 0 and any value other than 1 to 5. The rear wheel's
  // children are offset by one: variant n enables WheelBack1 child n (1 to 5) and leaves child 0
  // alone, while the front uses WheelFront1 child n-1 (0 to 4). For example, number 3 shows rear
  // child 3 and front child 2.
  if(number==1){
          GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(true);
  GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
              GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(true);
  GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
          }
       else if(number==2){
      GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
  GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(true);
              GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(true);
              GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
          }
            else if(number==3){
           GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
  GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
              GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(true);
GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(true);
GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
          }
                else if(number==4){
               GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
  GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
              GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(true);
GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(true);
GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(false);
          }
                    else if(number==5){
                   GameObject.Find("WheelBack1").transform.GetChild(1).gameObject.SetActive(false);
  GameObject.Find("WheelBack1").transform.GetChild(2).gameObject.SetActive(false);
              GameObject.Find("WheelBack1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(4).gameObject.SetActive(false);
GameObject.Find("WheelBack1").transform.GetChild(5).gameObject.SetActive(true);
GameObject.Find("WheelFront1").transform.GetChild(0).gameObject.SetActive(false);
  GameObject.Find("WheelFront1").transform.GetChild(1).gameObject.SetActive(false);
              GameObject.Find("WheelFront1").transform.GetChild(2).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(3).gameObject.SetActive(false);
GameObject.Find("WheelFront1").transform.GetChild(4).gameObject.SetActive(true);
          }
          
}

// Runs for every category and number. It moves WheelBack1 along x only, to the world x of
// takarenkaanpaikka, and keeps its own y and z, since transform.position is in world space.
GameObject.Find("WheelBack1").transform.position=new Vector3(GameObject.Find("takarenkaanpaikka").transform.position.x,GameObject.Find("WheelBack1").transform.position.y,GameObject.Find("WheelBack1").transform.position.z);
    }

}
