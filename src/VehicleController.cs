/*
 * Drives the car's steering value hori and handles crashes. Start picks a mode from the gameMode
 * preference: 1 hides carStr and makes Update read device tilt each frame, while any other value
 * shows carStr, and rotateSteer then feeds hori through updateSteerWheel. Hitting an object tagged
 * block ends the game, freezes the body, shows the crash screen and swaps the engine sounds for
 * the crash sound.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class VehicleController : MonoBehaviour {
public	GameObject carStr;
	public AudioSource crashSnd;
	public GameObject soundAcc,breaksnd,engineSnd;
	private int driveMode;
	public float hori,vert;
	public  GameObject scrPanel;
	public  GameObject crashScr;

	void Start () {
	if ( PlayerPrefs.GetInt ("gameMode")==1) { driveMode = 1;
            carStr.SetActive(false);
		}
		else {carStr.SetActive (true);driveMode = 0;}
	GameConstant.currentObj=0;
	
	}
    void OnCollisionEnter(Collision col)
    {
        Debug.Log("OnCollisionEnter"+col.gameObject.name);
        if (col.gameObject.tag == "block")
        {
            GameConstant.finishType = 1; GameConstant.gameFinish = true;
            this.gameObject.rigidbody.isKinematic = true;
			scrPanel.SetActive (true);crashScr.SetActive (true);
			if(PlayerPrefs.GetInt("vib")==1){Handheld.Vibrate ();}
			soundAcc.GetComponent<AudioSource>().enabled=false;
			breaksnd.GetComponent<AudioSource>().enabled=false;
			engineSnd.GetComponent<AudioSource>().enabled=false;
			crashSnd.audio.Play ();
        }

    }
    void OnTriggerExit(Collider col)
    {
    }
    void GetInput()
    {
       
        float deadZone = 0.15f;
        float maxTilt = 0.4f;
        float range = 1f;
        
        // Floored to tenths, then mapped from ±0.4 to ±1: tilt 0.27 gives 0.2, then 0.5; tilt
        // -0.05 floors to -0.1 and gives -0.25.
        float tiltInput = Mathf.Floor(Input.acceleration.x * 10) / 10;
        hori = MapK(-maxTilt, maxTilt, tiltInput, -range, range);

        float accFwd = Mathf.Floor(Input.acceleration.y * 10) / 10;
        accFwd = Mathf.Clamp(accFwd, -0.9f, -0.1f);

        hori = Mathf.Clamp(Mathf.Abs(hori) > deadZone ? hori : 0, -range, range);
    }


    /// <summary>
    /// Linearly maps z from the range x..y onto i..j; inputs outside x..y extrapolate, which is why
    /// GetInput clamps afterwards.
    /// </summary>
    public float MapK(float x, float y, float z, float i, float j)
    {

        float xrange = y - x;
        float irange = j - i;

        float irangeByxrange = irange / xrange;

        return (z - x) * irangeByxrange + i;
    }
 	
    void Update()
    {
		if(driveMode==1) {GetInput ();}

    }

    /// <summary>
    /// Steering from the on-screen wheel (rotateSteer), scaled to -1..1.
    /// </summary>
    public void updateSteerWheel(float value)
    {
        hori = value;
    }

    
}
