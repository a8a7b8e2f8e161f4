/*
 * Holds eleven rim material slots plus tire, disk, reff and defaultmusta slots, all filled in the
 * Inspector. Start is empty, so this component changes no renderer by itself.
 */
using UnityEngine;

public class paintcolors : MonoBehaviour {

    public Material rimcolor1;
    public Material rimcolor2;
    public Material rimcolor3;
    public Material rimcolor4;
    public Material rimcolor5;
    public Material rimcolor6;
    public Material rimcolor7;
    public Material rimcolor8;
    public Material rimcolor9;
    public Material rimcolor10;
    public Material rimcolor11;
    public Material tire;
    public Material disk;
    public Material reff;
    public Material defaultmusta;

    



    void Start () {
		
	}
	

	
}
