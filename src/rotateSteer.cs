/*
 * Turns touch drags on a screen-space steering wheel into a rotation of this object and a steering
 * value in -1..1 sent to VehicleController.updateSteerWheel. OnPress records the starting touch
 * angle, and each OnDrag adds the change in angle to wheelAngle, clamps it and rotates the widget.
 * While the wheel is released, Update eases the angle back to zero until isReset is set.
 */
using UnityEngine;

public class rotateSteer : MonoBehaviour {

	public Camera camera;

	//Limit the turn angle
	public float wheelAngleMax = 500f;
	public float speedRotateBack = 1000f; //how fast it comes back to center

	public float wheelAngleScaledToOne;
	private Vector3 wheelCenter;
	private float wheelAngle , oldTouchAngle;
	bool isReset;
	private bool isPressed;
	public VehicleController vhCont;
	void Start () {
		//get the 2D position of the wheel
		wheelCenter = camera.WorldToScreenPoint(gameObject.transform.position);
		Debug.Log(wheelCenter);
	}
	// Update is called once per frame
	void Update () {
		if (!isPressed && !isReset) {
			this.resetWheel ();
		}
	}
	
	void OnPress(bool isPressed){
		this.isPressed = isPressed;
		Debug.Log(wheelCenter+"**********"+UICamera.lastTouchPosition);
		oldTouchAngle = Vector2.Angle (Vector2.up, new Vector3 (UICamera.lastTouchPosition.x-wheelCenter.x, UICamera.lastTouchPosition.y-wheelCenter.y ,0)); 
		isReset = false;
	}
	
	void OnDrag(Vector2 delta){
		if (isPressed) {
			this.doSteeringCalculations ();
			doSteeringWidgetRotation ();
			vhCont.updateSteerWheel(wheelAngleScaledToOne);
		}
	}

	private void doSteeringCalculations(){
		float touchAngle = Vector2.Angle(Vector2.up, new Vector3(UICamera.lastTouchPosition.x-wheelCenter.x,UICamera.lastTouchPosition.y-wheelCenter.y,0));
		// Touches within 5 pixels of the center are skipped, since there tiny moves swing the
		// angle widely.
		if (Vector2.Distance(new Vector2(UICamera.lastTouchPosition.x, UICamera.lastTouchPosition.y), new Vector2(wheelCenter.x, wheelCenter.y)) > 5) {
			if (UICamera.lastTouchPosition.x > wheelCenter.x) {
                // Vector2.Angle is unsigned, so the touch's side sets the sign: on the right,
                // moving from 30 to 60 degrees off up lowers wheelAngle by 30, a clockwise turn.
                this.wheelAngle -= touchAngle - oldTouchAngle;
			}
			else{
                this.wheelAngle += touchAngle - oldTouchAngle;

			}
		}
		if (this.wheelAngle > this.wheelAngleMax) {
			this.wheelAngle = this.wheelAngleMax;
		} else
            if (this.wheelAngle <-this.wheelAngleMax) {
			this.wheelAngle = -this.wheelAngleMax;
		}
		oldTouchAngle = touchAngle;
		log ("Wheel Angle: " + this.wheelAngle);
    }

    private void doSteeringWidgetRotation()
    {
        transform.rotation = Quaternion.Euler(0f, 0f, this.wheelAngle);
        if (wheelAngle != 0)
        {
			// Negated so a clockwise angle gives positive steering; -250 with the default max of
			// 500 gives 0.5.
			wheelAngleScaledToOne =-wheelAngle/wheelAngleMax;
        }
        else
        {
            wheelAngleScaledToOne = 0;
        }
        log("Wheel Angle Scale To One: " + wheelAngleScaledToOne);
    }


	private void resetWheel(){
		if (!Mathf.Approximately (0, wheelAngle)) {
			log ("Resetting wheel angle: " + wheelAngle);
			this.doSteeringWidgetRotation ();
			float reduceWheelAngle = speedRotateBack * Time.deltaTime;
			// Snaps to zero when one frame's step would overshoot; returning skips the notify,
			// which the zero branch sends next frame.
			if (Mathf.Abs(reduceWheelAngle) > Mathf.Abs(wheelAngle)) {
				wheelAngle = 0;
				return;
			}
			else {
				if (wheelAngle>0) wheelAngle-=reduceWheelAngle;
				else wheelAngle+=reduceWheelAngle;
			}
			vhCont.updateSteerWheel(wheelAngleScaledToOne);
		}
		else {
            wheelAngle = 0;
            wheelAngleScaledToOne = 0;
			doSteeringWidgetRotation();
			vhCont.updateSteerWheel(wheelAngleScaledToOne);
            isReset = true;
		}
	}
	public void reset(){
        wheelAngleScaledToOne = 0;
        wheelAngle = 0;
        oldTouchAngle = 0;
		isReset = false;
		isPressed = false;
	}
	private void log(string info) {
	}
}
