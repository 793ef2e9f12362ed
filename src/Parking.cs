/*
 * Runs one helicopter level, picked by an integer parsed in Start from the level manager's
 * arguments, through trigger contacts, timed coroutines and per-frame work in Update.
 * OnTriggerEnter reacts to tagged colliders: it sets holdAtSetPoint so Update pins the helicopter
 * to a per-level point, or it parents a container, and then it starts the coroutine chain that
 * ends the level. In levels 12 to 19 the water contact instead opens a ladder phase:
 * isFireExtinguished makes Update call ladderClimbing each frame until the figure reaches the
 * ladder top, which frees the helicopter and shows a second destination. Every success path calls
 * ScoreSuccesss, then shows the success panel and sets Time.timeScale to 0. Start has to reset the
 * static fields because static values survive from one scene load to the next.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Parking : MonoBehaviour {
    /// <summary>
    /// Set to 1 when a level's second leg begins, either on container pickup in levels 7 to 11 or
    /// when the ladder climb finishes. It is public and static so other scripts can read it, and
    /// Start resets it to 0.
    /// </summary>
    public static int secPosVal;
    /// <summary>
    /// 0 lets the helicopter move freely. 1 makes Update overwrite its transform every frame with
    /// the level's hold point. It is set to 1 on water or aid contact and set back to 0 when the
    /// climb ends or the aid level finishes.
    /// </summary>
    int holdAtSetPoint;
    gameplay levelGameplay;
    /// <summary>
    /// Level index parsed in Start. It selects every per-level branch and indexes Destinations and
    /// Fire directly, so both arrays need an entry at this index.
    /// </summary>
    int madArguments;
    public GameObject SecCamera;
    public GameObject sheeda;
    public GameObject ladder;
    /// <summary>
    /// There is one base pointer per ladder level, and each suffix is the level index plus one
    /// (ladderBasePointer13 serves level 12). All ladder levels share ladderTopPointer.
    /// </summary>
    public GameObject ladderTopPointer, ladderBasePointer13, ladderBasePointer14, ladderBasePointer15, ladderBasePointer16, ladderBasePointer17, ladderBasePointer18, ladderBasePointer19, ladderBasePointer20;
    /// <summary>
    /// Indexed by inappurchase.count, as Water and Heli are, so all three arrays need an entry for
    /// the selected helicopter.
    /// </summary>
    public Transform[] PosLadderHeli;
    public GameObject Pnl_Success, Pnl_Failure, Pnl_Pause, Pnl_OnScreen;
    public Text totalscoreText, failureTotalScoreText, _time, _scor;
    public GameObject posTempLevel1;
    public GameObject MainCamera, AnimCamera;
    public GameObject[] AnimHeli;
    public GameObject[] Destinations;
    public GameObject SecDestination1, SecDestination2, SecDestination3, SecDestination4, SecDestination5;
    public GameObject[] Water;
    public GameObject[] Fire;
    public GameObject WateringPosition2, WateringPosition3, WateringPosition4;
    public GameObject WateringPosition13, WateringPosition14, WateringPosition15, WateringPosition16, WateringPosition17;
    public GameObject WateringPosition18, WateringPosition19, WateringPosition20;
    public GameObject AidDistributionPos5, AidDistributionPos6, AidDistributionPos7;
    public GameObject[] FoodPacks, FoodPacks1, FoodPacks2;
    public GameObject[] Heli;
    public GameObject[] Container;
    /// <summary>
    /// runningSpeed and climbingSpeed are in units per second and are set in Start. They drive the
    /// two MoveTowards stages in ladderClimbing.
    /// </summary>
    public GameObject Rope; float runningSpeed, climbingSpeed;
    public int TargetVal;
    /// <summary>
    /// Ladder state: 0 means running to the ladder base, 1 means climbing, and 3 means finished. It
    /// is static, so Start clears it on every level load.
    /// </summary>
    static int climbState = 0;
    /// <summary>
    /// True only during the ladder phase. While it is set, Update calls ladderClimbing each frame;
    /// the climb's final step clears it.
    /// </summary>
    public static bool isFireExtinguished;

    /// <summary>
    /// Resets the static state first, because values left over from the previously played level
    /// would otherwise leak into this one.
    /// </summary>
    void Start() {
        ladder.SetActive(false);
        isFireExtinguished = false;
        climbState = 0;
        PlayerDead.atack = false;
        _scor.text = PlayerData.GetCurrency().ToString();
        runningSpeed = 6.5f;
        climbingSpeed = 3;
        secPosVal = 0;
        SecDestination1.SetActive(false);
        SecDestination2.SetActive(false);
        SecDestination3.SetActive(false);
        SecDestination4.SetActive(false);
        SecDestination5.SetActive(false);
        for (int i = 0; i < FoodPacks.Length; i++) {
            FoodPacks[i].SetActive(false);
        }
        for (int i = 0; i < FoodPacks1.Length; i++) {
            FoodPacks1[i].SetActive(false);
        }
        for (int i = 0; i < FoodPacks2.Length; i++) {
            FoodPacks2[i].SetActive(false);
        }
        // int.Parse throws if the arguments string is not an integer. The rest of Start, which
        // sets up the panels, the water and levelGameplay, would then not run.
        madArguments = int.Parse(MadLevelManager.MadLevel.arguments);

        Debug.Log("Mad Arguments" + madArguments);

        Pnl_Success.SetActive(false);
        Pnl_Failure.SetActive(false);
        Pnl_Pause.SetActive(false);
        Pnl_OnScreen.SetActive(true);
        holdAtSetPoint = 0;
        // Only the selected helicopter's water effect is hidden here. It is shown again on
        // Cylinder contact.
        Water[inappurchase.count].SetActive(false);
        // Only the Parking trigger reads this, to pick the AnimHeli entry. FindObjectOfType
        // returns null when no gameplay object exists in the scene.
        levelGameplay = FindObjectOfType(typeof(gameplay)) as gameplay;
    }
    public void fbLink() {
        Application.OpenURL("https://www.facebook.com/examplestudio");
    }

    private void Update() {

        // AdsTrig is a one-way latch. It becomes true on the first frame that either end panel is
        // active, and nothing in this class sets it back.
        if(Pnl_Success.activeSelf )
            {
            if (!AdsTrig)
            {   
                AdsTrig = true;
            }
           
        }

        if (Pnl_Failure.activeSelf)
        {
            if (!AdsTrig)
            {
                AdsTrig = true;
            }
        }

        // During the ladder phase of levels 12 to 19, the ladder is snapped to the helicopter's
        // ladder mount every frame and then parented. SetParent keeps the world pose, so the
        // ladder stays on the mount, and ladderClimbing then advances the figure one step.
        if (isFireExtinguished){
            if (madArguments >= 12 && madArguments <= 19) {
                ladder.transform.position = PosLadderHeli[inappurchase.count].position;
                ladder.transform.rotation = PosLadderHeli[inappurchase.count].rotation;
                ladder.transform.SetParent(Heli[inappurchase.count].transform);
                ladderClimbing();
            }
        }
        
        
        // The rope follows the helicopter's position only, not its rotation, and is re-parented
        // every frame for the container levels.
        if (madArguments >= 7 && madArguments <= 11) {
            Rope.transform.position = Heli[inappurchase.count].transform.position;
            Rope.transform.SetParent(Heli[inappurchase.count].transform);
        }



        if (!PlayerDead.atack)
        {
        // Rounded up, so 12.3 seconds since load shows 13.
        _time.text=Mathf.CeilToInt(Time.timeSinceLevelLoad).ToString();
        }
        // Nothing in this class clears PlayerDead.atack after Start. Once it is set, the timer
        // stops updating and ScoreManipulatorFailure runs every frame.
        if (PlayerDead.atack) {
            ScoreManipulatorFailure();
            print("Attack is set to true");
        } 
        // When holdAtSetPoint is 1 the helicopter is held at the level's set point, overriding its
        // position every frame. Levels 7–11 have no set point here.
        if (holdAtSetPoint == 1)
    {
            // Levels 1 to 6 copy only the position, so the helicopter keeps its current heading.
            // Levels 12 to 19 below also copy the rotation.
            if (madArguments == 1) {
                this.transform.position = WateringPosition2.transform.position;
            }
            if (madArguments == 2) {
                this.transform.position = WateringPosition3.transform.position;
            }
            if (madArguments == 3) {
                this.transform.position = WateringPosition4.transform.position;
            }
            if (madArguments == 4) {
                this.transform.position = AidDistributionPos5.transform.position;
            }
            if (madArguments == 5) {
                this.transform.position = AidDistributionPos6.transform.position;
            }
            if (madArguments == 6) {
                this.transform.position = AidDistributionPos7.transform.position;
            }

            if (madArguments == 12) {
                this.transform.position = WateringPosition13.transform.position;
                this.transform.rotation = WateringPosition13.transform.rotation;
            }
            if (madArguments == 13) {
                this.transform.position = WateringPosition14.transform.position;
                this.transform.rotation = WateringPosition14.transform.rotation;
            }
            if (madArguments == 14) {
                this.transform.position = WateringPosition15.transform.position;
                this.transform.rotation = WateringPosition15.transform.rotation;
            }
            if (madArguments == 15) {
                this.transform.position = WateringPosition16.transform.position;
                this.transform.rotation = WateringPosition16.transform.rotation;
            }
            if (madArguments == 16) {
                this.transform.position = WateringPosition17.transform.position;
                this.transform.rotation = WateringPosition17.transform.rotation;
            }
            if (madArguments == 17) {
                this.transform.position = WateringPosition18.transform.position;
                this.transform.rotation = WateringPosition18.transform.rotation;
            }
            if (madArguments == 18) {
                this.transform.position = WateringPosition19.transform.position;
                this.transform.rotation = WateringPosition19.transform.rotation;
            }
            if (madArguments == 19) {
                this.transform.position = WateringPosition20.transform.position;
                this.transform.rotation = WateringPosition20.transform.rotation;
            }

        }
    }

    /// <summary>
    /// The tag checks are independent ifs, and a collider carries one tag, so one contact runs at
    /// most one branch.
    /// </summary>
    private void OnTriggerEnter(Collider col) {
        // Landing switches to the animation camera. AnimHeli must have an entry for
        // levelGameplay.TargetHeli. Success shows 3.5 s later.
        if (col.gameObject.tag == "Parking") {
            // Only the position is snapped. The main camera is switched off before the landing
            // animation helicopter is shown.
            this.gameObject.transform.position = posTempLevel1.transform.position;
            MainCamera.SetActive(false);
            AnimCamera.SetActive(true);
            AnimHeli[levelGameplay.TargetHeli].SetActive(true);
                StartCoroutine(AnimPlayed());

        }



       
        // Example for level 2: the water shows, Destinations[2] hides and the helicopter is held
        // at WateringPosition3. After 5.5 s Fire[2] and the water hide, and after another 0.5 s
        // the level succeeds, about 6 s after contact in total. Level 14 waits the same 5.5 s but
        // then starts the ladder phase.
        if (col.gameObject.tag == "Cylinder") {
          
            Debug.Log("Collision Detected");
            Water[inappurchase.count].SetActive(true);
            Destinations[madArguments].SetActive(false);
            print("Desitination is off at this madargument index:" + madArguments);
            holdAtSetPoint = 1;
            // Levels 17 to 19 skip the 5.5 s wait and go straight to the ladder phase, so the
            // water shown above is hidden again within this same call.
            if (madArguments == 17 || madArguments == 18 || madArguments == 19) {
                Fun_gameplayforWaterLevel();
                Debug.Log("Triggered for Water Rescue levels");
            }

            else {
                StartCoroutine(ExtinguishFire());
            }
        }
        // Levels 4 to 6 drop three packs, at 0, 4 and 7 s, and succeed 15 s after arrival.
        if (col.gameObject.tag == "DestinationHelp") {
            // Each aid level hides its own destination, drops its first pack at once and hands the
            // remaining packs to the AidDelay chain. AidDelay and AidDelay1 index [1] and [2], so
            // each pack array needs three entries.
            if (madArguments == 4) {
                Destinations[madArguments].SetActive(false);
                print("Desitination is off at this madargument index:" + madArguments);
                holdAtSetPoint = 1;
                FoodPacks[0].SetActive(true);
                StartCoroutine(AidDelay());
            }
            if (madArguments == 5) {
                Destinations[madArguments].SetActive(false);
                holdAtSetPoint = 1;
                FoodPacks1[0].SetActive(true);
                StartCoroutine(AidDelay());
            }
            if (madArguments == 6) {
                Destinations[madArguments].SetActive(false);
                holdAtSetPoint = 1;
                FoodPacks2[0].SetActive(true);
                StartCoroutine(AidDelay());
            }
        }
        if (col.gameObject.tag == "Container") {
            // This runs for any level before the level check, so Destinations needs an entry at
            // madArguments even outside levels 7 to 11.
            Destinations[madArguments].SetActive(false);
            if (madArguments == 7) {
                SecDestination1.SetActive(true);
                secPosVal = 1;
                // Parenting to the helicopter keeps the container's world position, so from then
                // on it travels with the helicopter. The matching SecDestination becomes the
                // delivery target.
                Container[0].transform.SetParent(this.transform);
            }
            if (madArguments == 8) {
                SecDestination2.SetActive(true);
                secPosVal = 1;
                Container[1].transform.SetParent(this.transform);
            }
            if (madArguments == 9) {
                SecDestination3.SetActive(true);
                secPosVal = 1;
                Container[2].transform.SetParent(this.transform);
            }
            if (madArguments == 10) {
                SecDestination4.SetActive(true);
                secPosVal = 1;
                Container[3].transform.SetParent(this.transform);
            }
            if (madArguments == 11) {
                SecDestination5.SetActive(true);
                secPosVal = 1;
                Container[4].transform.SetParent(this.transform);
            }
        }
        // Only one second destination is ever active, and all five are hidden, so any one of them
        // ends the level 1 s later. The ladder levels also enable SecDestination1, so they finish
        // through this branch too.
        if (col.gameObject.tag == "SecDestination") {
            SecDestination1.SetActive(false);
            SecDestination2.SetActive(false);
            SecDestination3.SetActive(false);
            SecDestination4.SetActive(false);
            SecDestination5.SetActive(false);
            StartCoroutine(ContainerDelivered());
        }
    }

    /// <summary>
    /// Ladder-phase setup without any wait. It follows the same steps as the level-12-and-up branch
    /// of ExtinguishFire, minus hiding the fire.
    /// </summary>
    public void Fun_gameplayforWaterLevel()
    {
            // Called from the Cylinder branch for levels 17 to 19, so holdAtSetPoint is already 1
            // here.
            Debug.Log("Wait is over");
            Debug.Log(madArguments + "This is index provided by madarguments");

            holdAtSetPoint = 1;
            Water[inappurchase.count].SetActive(false);
            ladder.SetActive(true);
            isFireExtinguished = true;
            // Disabling VehicleCamera stops it from moving the main camera, so the SecCamera pose
            // copied next stays in place for the climb. Nothing in this class re-enables it.
            MainCamera.GetComponent<VehicleCamera>().enabled = false;
            MainCamera.transform.rotation = SecCamera.transform.rotation;
            MainCamera.transform.position = SecCamera.transform.position;
        

    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so pausing through PauseButton also delays this wait.
    /// </summary>
    IEnumerator ExtinguishFire() {
        yield return new WaitForSeconds(5.5f);
        Debug.Log("Wait is over");
        Fire[madArguments].SetActive(false);
        Debug.Log(madArguments + "This is index provided by madarguments");

        holdAtSetPoint = 1;
        Water[inappurchase.count].SetActive(false);
        // Levels 12 and above switch to the ladder phase and leave the ending to the climb and the
        // second destination. Lower levels end the level after a further 0.5 s.
        if (madArguments >= 12) {
            ladder.SetActive(true);
            isFireExtinguished = true;
            MainCamera.GetComponent<VehicleCamera>().enabled = false;
            MainCamera.transform.rotation = SecCamera.transform.rotation;
            MainCamera.transform.position = SecCamera.transform.position;
        }
        else {
            StartCoroutine(LevelEndingWait());

        }
    }


    IEnumerator LevelEndingWait()
    {
        yield return new WaitForSeconds(0.5f);
        Debug.Log("Level Ending wait Executed");
        ScoreSuccesss();
        Pnl_Success.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// The second pack drops 4 s after the first. AidDelay1 then drops the third 3 s later.
    /// </summary>
    IEnumerator AidDelay() {
        yield return new WaitForSeconds(4f);
        Debug.Log("Aid Delay");
        if (madArguments == 4) {
            FoodPacks[1].SetActive(true);
        }
        else if (madArguments == 5) {
            FoodPacks1[1].SetActive(true);
        }
        else if (madArguments == 6) {
            FoodPacks2[1].SetActive(true);
        }
        StartCoroutine(AidDelay1());
    }
    IEnumerator AidDelay1() {
        yield return new WaitForSeconds(3f);

        if (madArguments == 4) {
            FoodPacks[2].SetActive(true);
        }
        else if (madArguments == 5) {
            FoodPacks1[2].SetActive(true);
        }
        else if (madArguments == 6) {
            FoodPacks2[2].SetActive(true);
        }
        StartCoroutine(AidLevelEnding());
    }
    /// <summary>
    /// Releases the hold before success, 8 s after the third pack, so an aid level ends 15 s after
    /// its first contact.
    /// </summary>
    IEnumerator AidLevelEnding()
    {
        yield return new WaitForSeconds(8f);
        holdAtSetPoint = 0;
        ScoreSuccesss();
        Pnl_Success.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Delivery success follows the SecDestination contact after 1 s.
    /// </summary>
    IEnumerator ContainerDelivered() {
        yield return new WaitForSeconds(1f);
        ScoreSuccesss();
        Pnl_Success.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// The 3.5 s delay gives the landing animation time to play before the score and success panel
    /// appear.
    /// </summary>
    IEnumerator AnimPlayed() {
        yield return new WaitForSeconds(3.5f);

        ScoreSuccesss();
        Pnl_Success.SetActive(true);
        Time.timeScale = 0;
    }
    /// <summary>
    /// Setting timeScale to 0 also freezes every pending WaitForSeconds coroutine, so any
    /// level-ending timer resumes only after Play_Button.
    /// </summary>
    public void PauseButton() {
        Pnl_Pause.SetActive(true);
        Time.timeScale = 0;
        Pnl_OnScreen.SetActive(false);
    }
    /// <summary>
    /// Restores the normal time scale unconditionally and brings back the on-screen controls.
    /// </summary>
    public void Play_Button() {
        Pnl_Pause.SetActive(false);
        Time.timeScale = 1;
        Pnl_OnScreen.SetActive(true);
    }

    /// <summary>
    /// Button handler. It opens an external page and changes no game state, so it works the same
    /// while paused.
    /// </summary>
    public void RateUsURL() {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rescuegame");
    }
    /// <summary>
    /// Adds 500 each call. For example, a balance of 1200 becomes 1700 and is shown on the success
    /// panel. The selected helicopter is then hidden.
    /// </summary>
    public void ScoreSuccesss()
    {
        PlayerData.AddCurrency(500);
        totalscoreText.text = PlayerData.GetCurrency().ToString();

        Pnl_OnScreen.SetActive(false);

        Debug.Log("success AnimDelayed ScoreSuccess()");
        Heli[inappurchase.count].SetActive(false);
    }
    /// <summary>
    /// Only refreshes the failure panel's balance text and hides the on-screen controls. It changes
    /// no currency and does not show Pnl_Failure itself.
    /// </summary>
    public void ScoreManipulatorFailure() {
        failureTotalScoreText.text = PlayerData.GetCurrency().ToString();
        Debug.Log("funExecuted");

        Pnl_OnScreen.SetActive(false);
        
    }
    /// <summary>
    /// Per-frame climb driver. For example, with a ladder base 13 units away at 6.5 units per
    /// second, the run takes 2 s; a 6-unit ladder at 3 units per second then takes another 2 s.
    /// </summary>
    void ladderClimbing() {
        if (madArguments == 12) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer13.transform.position, runningSpeed * Time.deltaTime);
            }
            // MoveTowards lands exactly on the target once it is within one step, and Unity's
            // Vector3 equality allows a small tolerance, so this check does become true. The climb
            // then starts in this same frame.
            if (sheeda.transform.position == ladderBasePointer13.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {

                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            // Reaching the top hides the figure and ladder, releases the helicopter and clears
            // isFireExtinguished, so Update stops calling this method. climbState 3 keeps the
            // running step from running again.
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                // Setting holdAtSetPoint to 0 lets the helicopter fly again.
                holdAtSetPoint = 0;
                // Every ladder level uses SecDestination1 as its final target. Entering it goes
                // through the SecDestination trigger and ContainerDelivered to success.
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
        // Levels 13 to 19 repeat level 12's steps with their own base pointers, plus a log of
        // climbState while climbing. They share the top pointer, the speeds and the finishing
        // steps.
        if (madArguments == 13) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer14.transform.position, runningSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderBasePointer14.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {
                Debug.Log(climbState);
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                holdAtSetPoint = 0;
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
        if (madArguments == 14) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer15.transform.position, runningSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderBasePointer15.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {
                Debug.Log(climbState);
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                holdAtSetPoint = 0;
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
        if (madArguments == 15) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer16.transform.position, runningSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderBasePointer16.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {
                Debug.Log(climbState);
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                holdAtSetPoint = 0;
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
        if (madArguments == 16) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer17.transform.position, runningSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderBasePointer17.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {
                Debug.Log(climbState);
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                holdAtSetPoint = 0;
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
        if (madArguments == 17) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer18.transform.position, runningSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderBasePointer18.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {
                Debug.Log(climbState);
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                holdAtSetPoint = 0;
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
        if (madArguments == 18) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer19.transform.position, runningSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderBasePointer19.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {
                Debug.Log(climbState);
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                holdAtSetPoint = 0;
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
        // Last ladder level. Any madArguments value outside 12 to 19 matches no branch, so this
        // method then does nothing.
        if (madArguments == 19) {
            if (climbState == 0) {
                sheeda.GetComponent<Animator>().Play("SoccerSprint");
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderBasePointer20.transform.position, runningSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderBasePointer20.transform.position) {
                climbState = 1;
                sheeda.GetComponent<Animator>().Play("ClimbUp");

            }
            if (climbState == 1) {
                Debug.Log(climbState);
                sheeda.transform.position = Vector3.MoveTowards(sheeda.transform.position, ladderTopPointer.transform.position, climbingSpeed * Time.deltaTime);
            }
            if (sheeda.transform.position == ladderTopPointer.transform.position) {
                sheeda.GetComponent<Animator>().enabled = false;
                climbState = 3;
                sheeda.SetActive(false);
                ladder.SetActive(false);
                secPosVal = 1;
                holdAtSetPoint = 0;
                SecDestination1.SetActive(true);
                isFireExtinguished = false;
            }
        }
    }

    /// <summary>
    /// Set by the latch in Update when either end panel first appears. It is public, so it can also
    /// be set or read from outside this class.
    /// </summary>
    public bool AdsTrig;

}
