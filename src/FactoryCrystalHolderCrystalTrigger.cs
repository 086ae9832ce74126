/*
 * Manages one collector's crystal slot and the player's single carried crystal, both held in
 * Control as "r", "b" or empty. Awake sets the slot's meshes, beam and Control.crystalHolder from
 * the inspector flags. Touched then trades crystals between slot and player. A blue crystal in the
 * slot gives the beam _Fade 0.4 and tags beamTrigger Interactive; red or empty gives _Fade 1 and
 * Untagged. Each touch ends by setting the inventory texture offset to match what the player now
 * carries.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class FactoryCrystalHolderCrystalTrigger : MonoBehaviour {
	//this script is attached to crystal holder
	public int collectorNumber = 0;//#collector number
	public GameObject blueCrystal;
	public GameObject redCrystal;
	public GameObject beam;
	public GameObject beamTrigger;
	public bool isBlueIn;
	public bool isRedIn;	
	public GameObject inventory;//name of holding object
	
	public void Awake()
	{
	// Red and blue are tested separately, so if both flags are ticked, the blue block runs second
	// and wins.
	if(isRedIn == true)
		{
		redCrystal.renderer.enabled = true;
		blueCrystal.renderer.enabled = false;
		beam.transform.renderer.material.SetFloat("_Fade", 1);
		beamTrigger.tag = "Untagged";
		Control.crystalHolder[this.collectorNumber] = "r";
		}
	
	if(isBlueIn == true)
		{
		blueCrystal.renderer.enabled = true;
		redCrystal.renderer.enabled = false;
		beam.transform.renderer.material.SetFloat("_Fade", 0.4f);
		beamTrigger.tag = "Interactive";
		Control.crystalHolder[this.collectorNumber] = "b";
		}
	
	
	// With neither flag set, the slot starts empty and the beam is hidden.
	if(isBlueIn == false && isRedIn == false)
		{
		blueCrystal.renderer.enabled = false;
		redCrystal.renderer.enabled = false;
		beam.transform.renderer.material.SetFloat("_Fade", 1);
		beamTrigger.tag = "Untagged";
		Control.crystalHolder[this.collectorNumber] = string.Empty;
		}
	}
	
	public void Touched()
	{
		//Have red crystal, want place blue
		if(Control.crystalHolder[this.collectorNumber] == "r" && Control.playerCrystal == "b")
		{
		// The else-if chain runs at most one branch. When slot and player hold the same colour, no
		// branch matches, nothing is traded, no sound plays, and only the inventory display is
		// refreshed.
		redCrystal.renderer.enabled = false;
		blueCrystal.renderer.enabled = true;
		beam.transform.renderer.material.SetFloat("_Fade", 0.4f);
		beamTrigger.tag = "Interactive";
		Control.playerCrystal = "r";
		Control.crystalHolder[this.collectorNumber] = "b";
		this.audio.Play();		
		}
		//Have red crystal, want place red
		else if(Control.crystalHolder[this.collectorNumber] == "r" && Control.playerCrystal == string.Empty)
		{
		// Slot red, hands empty: the player takes the red crystal and the slot empties.
		redCrystal.renderer.enabled = false;
		blueCrystal.renderer.enabled = false;
		beam.transform.renderer.material.SetFloat("_Fade", 1);
		beamTrigger.tag = "Untagged";
		Control.playerCrystal = "r";
		Control.crystalHolder[this.collectorNumber] = string.Empty;
		this.audio.Play();
		}	
		//Have blue crystal, want place red
		else if(Control.crystalHolder[this.collectorNumber] == "b" && Control.playerCrystal == "r")
		{
		// Slot blue, player red: they swap, and the beam goes back to hidden and untagged.
		redCrystal.renderer.enabled = true;
		blueCrystal.renderer.enabled = false;
		beam.transform.renderer.material.SetFloat("_Fade", 1);
		beamTrigger.tag = "Untagged";
		Control.playerCrystal = "b";
		Control.crystalHolder[this.collectorNumber] = "r";
		this.audio.Play();
		}			
		//Have blue crystal, want place blue
		else if(Control.crystalHolder[this.collectorNumber] == "b" && Control.playerCrystal == string.Empty)
		{
		// Slot blue, hands empty: the player takes the blue crystal and the slot empties.
		redCrystal.renderer.enabled = false;
		blueCrystal.renderer.enabled = false;
		beam.transform.renderer.material.SetFloat("_Fade", 1);
		beamTrigger.tag = "Untagged";
		Control.playerCrystal = "b";
		Control.crystalHolder[this.collectorNumber] = string.Empty;
		this.audio.Play();
		}		
		//Have no crystal, have red
		else if(Control.crystalHolder[this.collectorNumber] == string.Empty && Control.playerCrystal == "r")
		{
		// Slot empty, player red: the red crystal goes in without enabling the beam.
		redCrystal.renderer.enabled = true;
		blueCrystal.renderer.enabled = false;
		beam.transform.renderer.material.SetFloat("_Fade", 1);
		beamTrigger.tag = "Untagged";
		Control.playerCrystal = string.Empty;
		Control.crystalHolder[this.collectorNumber] = "r";
		this.audio.Play();
		}		
		//Have no crystal, have blue
		else if(Control.crystalHolder[this.collectorNumber] == string.Empty && Control.playerCrystal == "b")
		{
		// Slot empty, player blue: the blue crystal goes in and the beam lights up. Only this
		// branch also updates isRedIn and isBlueIn.
		isRedIn = false;
		isBlueIn = true;
		redCrystal.renderer.enabled = false;
		blueCrystal.renderer.enabled = true;
		beam.transform.renderer.material.SetFloat("_Fade", 0.4f);
		beamTrigger.tag = "Interactive";
		Control.playerCrystal = string.Empty;
		Control.crystalHolder[this.collectorNumber] = "b";
		this.audio.Play();
		}
		
		//inventory visualisation (All platform)
		if(Control.playerCrystal == "r") {
			// The offset is chosen from the carried crystal after the trade: red (0.5, 0.5), blue
			// (0.5, 0), none (0, 0).
			inventory.transform.renderer.materials[0].SetTextureOffset ("_MainTex", new Vector2(0.5f, 0.5f));
			} else if (Control.playerCrystal == "b") {
			inventory.transform.renderer.materials[0].SetTextureOffset ("_MainTex", new Vector2(0.5f, 0));
			} else if (Control.playerCrystal == string.Empty) {
			inventory.transform.renderer.materials[0].SetTextureOffset ("_MainTex", new Vector2(0, 0));
			}
		
	}
}
