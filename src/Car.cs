/*
 * Drives a four-wheel car from keys, on-screen flags and device tilt. Update turns key presses
 * into the isAccelerate, ideal and isBrake flags and runs the boost timers. FixedUpdate turns
 * those flags into motorInput, steeringInput and one motorSpeed that it hands to each driven
 * Wheel. Awake links the four Wheel components back to this car before Start marks which of them
 * are driven. A boost raises the torque, acceleration and top-speed limits by its power, and the
 * nos flag blocks another boost until the running one times out.
 */
using UnityEngine;

public class Car : MonoBehaviour {
    public Transform wheelFL;
    public Transform wheelFR;
    public Transform wheelBL;
    public Transform wheelBR;
    public bool frontWheelSteering = true;
    public bool rearWheelSteering = false;
    public bool frontWheelDrive = true;
    public bool rearWheelDrive = true;
    public Vector3 centerOfMass;
    /// <summary>
    /// Wheel components found on the four wheel transforms in Awake; each gets this car as its car
    /// and, if its axle is driven, the motor speed every physics step.
    /// </summary>
    private Wheel scriptWheelFL, scriptWheelFR;
    private Wheel scriptWheelBL, scriptWheelBR;
    public float steeringInput = 0.0f;
    public float motorInput = 0.0f;
    public float motorTorque;
    public float motorAccel;
    public float motorSpeed = 0.0f;
    public float steeringAngle;
    /// <summary>
    /// Static, so shared by every Car and readable without a reference; Awake clears both so a
    /// newly loaded car starts with neither set.
    /// </summary>
    public static bool isGameOver=false;
    public static bool isLevelCleared=false;


    /// <summary>
    /// Steering lock in degrees is interpolated in FixedUpdate from maxSteeringAngle at rest down
    /// to minSteeringAngle once the body's speed reaches highSpeed; e.g. at speed 9.5 the defaults
    /// give Lerp(50, 6, 0.5) = 28.
    /// </summary>
    public float minSteeringAngle = 6.0f;
    public float maxSteeringAngle = 50.0f;
    public float highSpeed = 19.0f;
    public float motorMass = 1.0f;
    public float motorDrag = 1.0f;
    public float maxAcceleration = 60.0f;
    public float maxMotorSpeed = 40.0f;
    public float minTorque = 35.0f;
    public float maxTorque = 45.0f;
    public float maxReverseSpeed = 10.0f;
    public float steeringInputIncr = 1.0f;
    public float motorInputIncr = 1.0f;

    

    public bool isTurnLeft=false;
    public bool isTurnRight=false;
    public bool isAccelerate=false;
    public bool isBrake = false;
    /// <summary>
    /// Set when the up key is released and cleared when it is pressed; while set, FixedUpdate
    /// bleeds forward motorSpeed by 2 per step and lowers the engine pitch.
    /// </summary>
    public bool ideal = false;
    /// <summary>
    /// True while a boost may start; every boost path clears it and only the end of a timed boost
    /// sets it back.
    /// </summary>
    public bool nos = true;
    public bool backidel = false;
   
    public GameObject nosObject;
    /// <summary>
    /// Which timed boost is running; boostPower sets one of them and Update adds to boosttime while
    /// it is set.
    /// </summary>
    bool boostActive30= false;
    bool boostActive50= false;
    float boosttime = 0;
    public AudioSource mainCarsound;
    public float vlmmaincarsound;
    

    // Use this for initialization
    void Awake() {
        // Reset here because static values outlive a scene reload.
        isGameOver = false;
        isLevelCleared = false;
        scriptWheelFL = wheelFL.GetComponent<Wheel>();
        scriptWheelFR = wheelFR.GetComponent<Wheel>();
        scriptWheelBL = wheelBL.GetComponent<Wheel>();
        scriptWheelBR = wheelBR.GetComponent<Wheel>();

        scriptWheelFL.car = this;
        scriptWheelFR.car = this;
        scriptWheelBL.car = this;
        scriptWheelBR.car = this;
        


    }

    void Start() {
        nosObject.SetActive(false);
        nos = true;
       
        boostActive30 = false;
        boostActive50 = false;
        // The body's center of mass is replaced by the inspector value, which is given in the
        // body's local space.
        rigidbody.centerOfMass = centerOfMass;

        if (frontWheelDrive) {
            scriptWheelFL.driven = scriptWheelFR.driven = true;
        }
        if (rearWheelDrive) {
            scriptWheelBL.driven = scriptWheelBR.driven = true;
        }

        // carsnd 1 plays the engine at vlmmaincarsound and 0 mutes it; an unset key reads as 0, so
        // the engine is muted until the preference is stored as 1, and any other value keeps the
        // component's own volume.
        if(PlayerPrefs.GetInt("carsnd") == 1)
         {
             mainCarsound.volume = vlmmaincarsound;
         }
         else if(PlayerPrefs.GetInt("carsnd") == 0)
         {
             mainCarsound.volume = 0;
         }
         
    }

    void LateUpdate() {

    }

    // Update is called once per frame
    void Update() {
        // Each key event is handled on its own, so releasing one key and pressing another in the
        // same frame both count.
        if (Input.GetKeyDown(KeyCode.UpArrow)) //Up Key To Accelerate
        {
			// The constraints are cleared only when they equal exactly FreezePositionX or exactly
			// FreezePositionZ; any other combination is kept.
			if(this.gameObject.transform.rigidbody.constraints == RigidbodyConstraints.FreezePositionX || this.gameObject.transform.rigidbody.constraints == RigidbodyConstraints.FreezePositionZ){
				this.gameObject.transform.rigidbody.constraints = RigidbodyConstraints.None;
			}
            isAccelerate = true;
            ideal = false;
            isBrake = false;
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))//Up Key To Accelerate
        {
            isAccelerate = false;
            ideal = true;
            // Releasing up drops motorInput straight to zero, while FixedUpdate raises it only
            // gradually.
            motorInput = 0.0f;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))//Down Key For Brake
        {
			if(this.gameObject.transform.rigidbody.constraints == RigidbodyConstraints.FreezePositionX || this.gameObject.transform.rigidbody.constraints == RigidbodyConstraints.FreezePositionZ){
				this.gameObject.transform.rigidbody.constraints = RigidbodyConstraints.None;
			}

            
            isBrake = true;
            isAccelerate = false;
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))//Down Key For Brake
        {
            isBrake = false;
            motorInput = 0.0f;
        }
        if (Input.GetKeyDown(KeyCode.Space)) //Space Bar For Nos
			{
				// Space starts the 30 boost and A the 50 one, each only while nos is true, so a
				// running boost blocks the other.
				if(nos){
					Debug.Log("boost");
					boostPower(30);
					nos=false;
				}
				
			}
        if (Input.GetKeyDown(KeyCode.A)) //A For Nos
        {
			if(nos){
					Debug.Log("boost");
					boostPower(50);
					nos=false;
			}
        }

       

        // The 30 boost ends after more than 10 seconds and the 50 one after more than 15; ending
        // undoes the limit raise and frees nos again.
        if (boostActive30) {
            boosttime += Time.deltaTime;
            if (boosttime > 10) {
                BoostOver(30);
                boosttime = 0;
                boostActive30 = false;
                nos = true;
            }
        }

        if (boostActive50) {
            boosttime += Time.deltaTime;
            if (boosttime > 15) {
                BoostOver(50);
                boosttime = 0;
                boostActive50 = false;
                nos = true;
            }
        }
    }

    /// <summary>
    /// Same as the space key for callers outside Update; snos below matches the A key.
    /// </summary>
    public void nosStart() {
				
				if(nos){
					Debug.Log("boost");
					boostPower(30);
					nos=false;
				}
				
			
    }
    public void snos() {
			if(nos){
					Debug.Log("boost");
					boostPower(50);
					nos=false;
			}
    }

    void FixedUpdate() {

			
       
        // In the Windows editor steering comes straight from the Horizontal axis; elsewhere the
        // drivecontrol preference picks buttons (2 or 3) or tilt (0 or 1).
        if (Application.platform == RuntimePlatform.WindowsEditor) //Gets the horizontal axis
        {
            steeringInput = Input.GetAxis("Horizontal");
        }
        else
        {
            
            if (PlayerPrefs.GetInt("drivecontrol") == 2 || PlayerPrefs.GetInt("drivecontrol") == 3)
            {//Is Left Button Down Or Not Then Turn The SteeringInput Towards Negative Increamentally and When Up Back SteeringInput To Zero Increamentally.
                if (isTurnLeft)
                {
                    if (steeringInput >= -1)
                    {
                        // Holding left moves steeringInput toward -1 at twice steeringInputIncr
                        // per second, half a second from centre to full lock with the default 1;
                        // on release it returns toward zero at the same rate.
                        steeringInput += Time.deltaTime * -(steeringInputIncr * 2);
                    }
                }
                else
                {
                    if (steeringInput < 0)
                    {
                        steeringInput += Time.deltaTime * (steeringInputIncr * 2);
                    }
                }

                //Is Right Button Down And Then Turn We Get Steering Input Array From -1 to 1
                if (isTurnRight)
                {
                    if (steeringInput <= 1)
                    {
                        steeringInput += Time.deltaTime * (steeringInputIncr * 2);
                    }
                }
                else
                {
                    if (steeringInput > 0)
                    {
                        steeringInput += Time.deltaTime * -(steeringInputIncr * 2);
                    }
                }
            }
            else if (PlayerPrefs.GetInt("drivecontrol") == 0 || PlayerPrefs.GetInt("drivecontrol") == 1)
            {
                //To Get Accelaration Use The Value Which We Get From Accelarometer.
                if (Input.acceleration.normalized.x <= 0.5f && Input.acceleration.normalized.x >= -0.5f)
                {
                    // Reached only while normalized tilt x is within ±0.5, so steeringInput spans
                    // ±1.25 and keeps its last value once tilt goes further or neither landscape
                    // orientation matches.
                    if (Input.deviceOrientation == DeviceOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeRight)
                    {
                        steeringInput = Input.acceleration.normalized.x * 2.5f;
                    }
                    else if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeLeft)
                    {
                        steeringInput = Input.acceleration.normalized.x * 2.5f;
                    }
                }
            }

        }
        //For The MotorInput
        if (isAccelerate) {

            // motorInput climbs by motorInputIncr per second while accelerating, and a reverse
            // motorSpeed is raised by 2 each step so backing stops quickly.
            if (motorInput <= 1) {
                motorInput += Time.deltaTime * (motorInputIncr);
            }
            if (motorSpeed < 0) {
                motorSpeed += 2.0f;
            }
            if (!mainCarsound.isPlaying)
                mainCarsound.Play();

            // Engine pitch rises by 0.015 per step to about 1.6 while accelerating and falls to
            // about 0.9 while ideal.
            if (mainCarsound.pitch < 1.60f) {
                mainCarsound.pitch += 0.015f;
            }
        }
        if (ideal) {

            if (motorSpeed > 0) {
                motorSpeed -= 2.0f;
            }

            if (mainCarsound.pitch > 0.90f) {
                mainCarsound.pitch -= 0.015f;
            }
        }

        // backidel pulls a reverse motorSpeed back toward zero by 1 per step.
        if (backidel && motorSpeed < 0) {
            motorSpeed += 1;
        }

        // Braking while moving forward lowers motorInput at four times the throttle rate, so it
        // soon turns negative and the integration below slows the car; once reversing, motorInput
        // keeps easing down at a tenth of the rate, which drives the reverse speed.
        if (isBrake) {
            if (motorSpeed > 0) {
                motorInput -= Time.deltaTime * (motorInputIncr * 4f);
            } else if (motorSpeed < 0) {
                motorInput += Time.deltaTime * -(motorInputIncr / 10f);
            }
        }



        Quaternion rotation;
        if (frontWheelSteering) {
            // The wheel faces (s, 0, 1 - |s|) with s = steeringInput * steeringAngle / 90; e.g.
            // full lock at 45 degrees gives s = 0.5 and direction (0.5, 0, 0.5), a 45 degree turn.
            // The rear wheels use -s, so they turn opposite to the front.
            rotation = Quaternion.LookRotation(new Vector3(steeringInput * (steeringAngle / 90), 0, 1 + -1 * Mathf.Abs(steeringInput * (steeringAngle / 90))));
            wheelFR.localRotation = rotation;
            wheelFL.localRotation = rotation;
        }
        if (rearWheelSteering) {
            rotation = Quaternion.LookRotation(new Vector3(-steeringInput * (steeringAngle / 90), 0, 1 + -1 * Mathf.Abs(steeringInput * (steeringAngle / 90))));
            wheelBR.localRotation = rotation;
            wheelBL.localRotation = rotation;
        }
        if (frontWheelDrive || rearWheelDrive) {
            // Torque is scaled by 1/30 and falls from maxTorque toward minTorque as motorSpeed
            // nears maxMotorSpeed; e.g. at rest with full input the defaults give 45/30 = 1.5.
            // Lerp clamps its fraction, so reverse speeds use maxTorque. It is kept at least 1
            // because the drag and AddForceOnMotor divide by it.
            motorTorque = Mathf.Lerp(maxTorque / 30.0f, minTorque / 30.0f, motorSpeed / maxMotorSpeed) * Mathf.Abs(motorInput);
            if (motorTorque < 1)
                motorTorque = 1;
            // Acceleration fades linearly to zero at maxMotorSpeed; e.g. at motorSpeed 20 with the
            // defaults it is 30.
            motorAccel = Mathf.Lerp(maxAcceleration, 0.0f, motorSpeed / maxMotorSpeed);
            steeringAngle = Mathf.Lerp(maxSteeringAngle, minSteeringAngle, rigidbody.velocity.magnitude / highSpeed);
            // motorSpeed integrates motorInput * motorAccel / motorMass only while it lies
            // strictly between -maxReverseSpeed and maxMotorSpeed; outside that range this step
            // and the drag below both leave it unchanged.
            if (motorSpeed < maxMotorSpeed && motorSpeed > -maxReverseSpeed)
                motorSpeed = motorSpeed + motorInput * motorAccel / motorMass * Time.fixedDeltaTime;
            if (frontWheelDrive) {
                // Wheels get the speed after acceleration but before drag, so drag shows up on the
                // wheels one step later.
                scriptWheelFL.speed = scriptWheelFR.speed = motorSpeed;
            }
            if (rearWheelDrive) {
                scriptWheelBL.speed = scriptWheelBR.speed = motorSpeed;
            }
            // Drag removes motorSpeed * motorDrag / motorTorque per second, so lower torque slows
            // harder; e.g. speed 10, drag 1 and torque 1.5 lose about 6.7 per second.
            if (motorSpeed < maxMotorSpeed && motorSpeed > -maxReverseSpeed)
                motorSpeed = motorSpeed - motorSpeed * motorDrag / motorTorque * Time.fixedDeltaTime;
        }
    }

    /// <summary>
    /// Adds force divided by the current motorTorque straight to motorSpeed, without the range
    /// check used in FixedUpdate.
    /// </summary>
    public void AddForceOnMotor(float force) {
        motorSpeed = motorSpeed + force / motorTorque;
    }

    /// <summary>
    /// Raises maxTorque, maxAcceleration and maxMotorSpeed by power and shows nosObject; only
    /// powers 30 and 50 arm a timer that Update later ends.
    /// </summary>
    public void boostPower(int power) {
        nosObject.SetActive(true);
        maxTorque = maxTorque + power;
        maxAcceleration = maxAcceleration + power;
        maxMotorSpeed = maxMotorSpeed + power;
        if (power == 30) {
            boostActive30 = true;
        }
        else if (power == 50) {
            boostActive50 = true;
        }
    }
    /// <summary>
    /// Subtracts the same amounts boostPower added, so the limits return to their earlier values
    /// when each call is paired with one boostPower.
    /// </summary>
    void BoostOver(int power) {
        nosObject.SetActive(false);
        maxTorque = maxTorque - power;
        maxAcceleration = maxAcceleration - power;
        maxMotorSpeed = maxMotorSpeed - power;

    }
    void OnTriggerEnter(Collider collider) {

        // The pickup is matched by object name, and destroying it makes it fire once. Like the
        // keys, it boosts only while nos is free, and is left in place otherwise.
        if (collider.name == "boost" && nos) {
            boostPower(30);
            nos = false;
            Destroy(collider.gameObject);
        }
    }
    void OnTriggerExit(Collider collider) {
        if (collider.name == "finishBox") {

        }
    }

    void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.tag == "finishline") {

        }
    }
}
