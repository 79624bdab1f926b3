/*
 * Handles the player's trigger hits and keeps level state in static fields (lives, LevelFail,
 * LevelCompleteCheck) that other scripts can read without a reference. Start resets these fields
 * and the stored "checkpoint" flag. Each trigger tag picks one effect: releasing the drum
 * rigidbodies, raising a flag, or showing a panel and then hiding it with Invoke.
 */
using UnityEngine;
using UnityEngine.UI;

public class Checking : MonoBehaviour {
	public static int LevelFail;
	public Text Lifes;
	public GameObject GlassPanel;
	public GameObject Instruction;

	public static int lives;
	// Use this for initialization
	public static int LevelCompleteCheck=0;
	/// <summary>
	/// Static fields keep their values across scene loads, so they must be reset here on every
	/// start.
	/// </summary>
	void Start () {

		lives = 2;
		LevelCompleteCheck = 0;
		LevelFail = 0;
		PlayerPrefs.SetInt("checkpoint", 0);
	}
	
	// Update is called once per frame
	void Update () {
		
      }
      
		void OnTriggerEnter(Collider other){


		if (other.CompareTag("Drums")) {

			// Assumes Drums and Drums1 each have at least four children; GetChild throws
			// otherwise.
			for (int i = 0; i < 4; i++) {
				GameObject.Find("Stunts").transform.Find("Drums").transform.GetChild (i).GetComponentInChildren<Rigidbody> ().isKinematic = false;
				GameObject.Find("Stunts").transform.Find("Drums1").transform.GetChild (i).GetComponentInChildren<Rigidbody>().isKinematic = false;
			}
		}
		if (other.CompareTag ("LevelComplete")) {
			print("complete");
			LevelCompleteCheck = 1;
		}

		if (other.CompareTag ("Instruction")) {
			Instruction.SetActive (true);
			// Invoke finds the method by its name string, so renaming OffInstruction stops this
			// silently.
			Invoke ("OffInstruction",4f);

		}

		if (other.CompareTag ("LevelFail")) {
			print ("Faillllllllllllllllllllllllllllllllllllll");
			LevelFail = 1;
		}

		if(other.CompareTag("DumDum"))
		{
			// Disabling the obstacle keeps it from costing another life on a later hit.
			GameObject.Find("Stunts").transform.FindChild("DumDum").transform.gameObject.SetActive(false);
			GlassPanel.SetActive (true);
			lives--;
			Lifes.text = "Lifes: "+ lives;
			Invoke("OffGlassPanel",2f);
		}

		if(other.CompareTag("DumDum1"))
		{
			GameObject.Find("Stunts").transform.FindChild("DumDum1").transform.gameObject.SetActive(false);
			GlassPanel.SetActive (true);
			lives--;
			Lifes.text = "Lifes: "+ lives;
			Invoke("OffGlassPanel",2f);
		}

		if(other.CompareTag("checkpoint"))
		{
			Debug.Log("checkpoint");
			PlayerPrefs.SetInt("checkpoint",1);
		}
		}
	public void OffGlassPanel()
	{
		GlassPanel.SetActive (false);
	}
	public void OffInstruction()
	{
		Instruction.SetActive (false);
	}
	public void OffPanels()
	{
		GlassPanel.SetActive (false);
		Instruction.SetActive (false);
	}
}
