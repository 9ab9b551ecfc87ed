/*
 * Sets up and runs one bus-driving level scene. On start it shows the bus picked in the garage and
 * applies the sky and light chosen by the static Envirnment value. From the saved "Level" number
 * it then retextures the terrain and road, turns on weather, places the player at that level's
 * start point and opens its instruction panel. Each frame it polls the static BusStop value, which
 * other scripts set, handles a mid-route stop (1) or the final destination (2) once, and writes 0
 * back. Timed Invoke calls later resume driving or raise the level-complete flag, and button
 * handlers share dashboardCameraEnable and Buses so the visible bus matches the current view.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Static fields keep their values across scene loads, which is why Awake and Start reset
/// cameraControl, restartSet and BusStop before this scene uses them.
/// </summary>
public class GameManagMtn : MonoBehaviour
{
    /// <summary>
    /// Both RccMainCamera's RCCCarCamera and the player's RCCCarCameraConfig carry a distance and
    /// height, and Start writes the same pair to both for the chosen bus.
    /// </summary>
    public GameObject RccMainCamera;
    public GameObject RccCanvas;
    public GameObject RightCamera;
    public GameObject DestinationCamera;
    public GameObject InstructionPnl;
    public GameObject BusControl;
    /// <summary>
    /// Male, Male2, Female and GranMother are activated at the final stop in the combination each
    /// level lists in Update.
    /// </summary>
    public GameObject Male;
    public GameObject Male2;
    public GameObject Female;
    public GameObject GranMother;
    public GameObject Level5Indicator;
    public GameObject level5Camera;
    public GameObject DestinationLeftCamera;
    /// <summary>
    /// The Destin objects are shown at the final stop of levels 7 to 11, while M1, M2, F1 and G1
    /// have only their SkinnedMeshRenderer turned off.
    /// </summary>
    public GameObject DestinMale;
    public GameObject DestinMale2;
    public GameObject DestinFemale;
    public GameObject DestinGrandMother;
    public GameObject M2;
    public GameObject M1;
    public GameObject F1;
    public GameObject G1;

    /// <summary>
    /// Found by the "Player" tag in Start; if no object carries that tag it stays null and every
    /// later use of it fails.
    /// </summary>
    private GameObject player;

    /// <summary>
    /// Start points found by tag in Start; a level copies both position and rotation from one of
    /// them. No Level2Point exists, because level 2 starts from Level1Point.
    /// </summary>
    private GameObject Level1Point;
    private GameObject Level3Point;
    private GameObject Level4Point;
    private GameObject Level5Point;
    private GameObject Level7Point;
    private GameObject Level8Point;
    private GameObject Level9Point;
    private GameObject Level10Point;
    private GameObject Level11Point;
    /// <summary>
    /// Read only in Start: 1 picks the bright sky, 2 the evening sky, and 3 the night sky with
    /// headlights. Any other value leaves the scene's own skybox and light.
    /// </summary>
    public static int Envirnment;
    public GameObject pausepanel;
    public GameObject headlight1;
    public GameObject headlight2;
    /// <summary>
    /// Indexed by level with no slot for level 6: levels 1 to 5 use elements 0 to 4, and levels 7
    /// to 11 use elements 5 to 9.
    /// </summary>
    public GameObject[] LevelStation;
    public GameObject RainSound;
    /// <summary>
    /// Indexed by level minus one in InstructionPanelOn, so level 7 opens element 6 and level 11
    /// needs at least 11 elements.
    /// </summary>
    public GameObject[] InstructionPanels;
    /// <summary>
    /// Written by other scripts to signal a stop. Update handles 1 and 2 once and writes 0 back so
    /// the same stop is not processed again on the next frame.
    /// </summary>
    public static int BusStop = 0;
    /// <summary>
    /// GarageControl.BusSelect values 1, 2 and 3 map to elements 0, 1 and 2 everywhere in this
    /// class.
    /// </summary>
    public GameObject[] Buses;
    public GameObject TowardsTopSign;
    public GameObject TowardsBotttomSign;
    public GameObject BusForceStopLevel3;

    public GameObject RainParticles;
    public GameObject SnowParticles;
    public Terrain tr;
    public Light Directlght;
    public AudioClip[] clips;

    public GameObject Levelcomplete;
    public GameObject LevelFailed;
    public GameObject dashboardBoard;
    public GameObject dashCamera;
    public GameObject thirdcamera;
    public GameObject effect1;
    public GameObject effect2;

    /// <summary>
    /// True only while the dashboard view of switchcameraControl is on. The stop handlers and
    /// AgainDrive check it to swap between the dashboard and the visible bus body.
    /// </summary>
    public bool dashboardCameraEnable;
    /// <summary>
    /// Step of the three-view cycle in switchcameraControl: 0 means the next press goes to the
    /// dashboard, 1 to the third camera, and 2 back to the main RCC camera.
    /// </summary>
    public static int cameraControl;
    public static int restartSet;
    /// <summary>
    /// Step of the three-mode steering cycle in BusControls. It is separate from cameraControl, yet
    /// both write the same steering flags, so whichever method ran last decides them.
    /// </summary>
    private int busContrlSwitch;

    /// <summary>
    /// Each array becomes the terrain's whole texture-layer list for the levels using that ground,
    /// so element order sets each texture's layer index.
    /// </summary>
    public Texture2D[] SnowTextureForTerrain;
    public Texture2D[] GrassTextureForTerrain;
    public Texture2D[] MudTextureForTerrain;
    public Material ShinyskyBox;
    public Material EveningkyBox;
    public Material NightSkyBox;

    /// <summary>
    /// RoadMaterial is a shared material asset, so SetTexture on it changes every renderer that
    /// uses it, not a single road.
    /// </summary>
    public Material RoadMaterial;
    public Material TreeMaterial;
    public Texture GreenRoadTex;
    public Texture SnowRoadTex;
    public Texture MudRoadTex;
    public Texture GreenTreeTex;
    /// <summary>
    /// Hides both result panels and resets the static camera step before the level starts.
    /// </summary>
    private void Awake()
    {
        cameraControl = 0;
        // A large pixel error lets the terrain render with much coarser geometry, trading detail
        // for speed.
        Terrain.activeTerrain.heightmapPixelError = 200;
        // Frame-rate targets are ignored while vSync is on, so vSync is turned off here for the 30
        // frames per second set in Update to apply.
        QualitySettings.vSyncCount = 0;
        Levelcomplete.gameObject.SetActive(false);
        LevelFailed.gameObject.SetActive(false);
    }
    /// <summary>
    /// Order matters here: buses and stations are first all hidden and only the selected ones
    /// shown, and spawn points must be found before a level branch moves the player to one.
    /// </summary>
    void Start()
    {
        dashboardCameraEnable = false;
        busContrlSwitch = 0;
        // Only the bus picked by BusSelect is turned on below; a BusSelect outside 1 to 3 leaves
        // every bus hidden.
        for (int i = 0; i < Buses.Length; i++)
        {
            Buses[i].gameObject.SetActive(false);
        }
     
        restartSet = 0;
        player = GameObject.FindGameObjectWithTag("Player");
        Level1Point = GameObject.FindGameObjectWithTag("L1Point");
        Level3Point = GameObject.FindGameObjectWithTag("L3Point");
        Level4Point = GameObject.FindGameObjectWithTag("L4Point");
        Level5Point = GameObject.FindGameObjectWithTag("L5Point");
        Level7Point = GameObject.FindGameObjectWithTag("L7Point");
        Level8Point = GameObject.FindGameObjectWithTag("L8Point");
        Level9Point = GameObject.FindGameObjectWithTag("L9Point");
        Level10Point = GameObject.FindGameObjectWithTag("L10Point");
        Level11Point = GameObject.FindGameObjectWithTag("L11Point");

         // Each bus gets its own follow distance (11.86 for bus 1, 14.48 for buses 2 and 3) at
         // height 4.7, written to the config and the live camera so they agree, plus the clip at
         // the same index.
         if (GarageControl.BusSelect == 1)
        {

            Levelcomplete.gameObject.SetActive(false);
            LevelFailed.gameObject.SetActive(false);
            Buses[0].gameObject.SetActive(true);
            player.gameObject.GetComponent<RCCCarCameraConfig>().distance = 11.86f;
            player.gameObject.GetComponent<RCCCarCameraConfig>().height = 4.7f; 
            RccMainCamera.gameObject.GetComponent<RCCCarCamera>().distance = 11.86f;
            RccMainCamera.gameObject.GetComponent<RCCCarCamera>().height = 4.7f;
             RccCanvas.gameObject.GetComponent<AudioSource>().clip = clips[0];
            RccCanvas.gameObject.GetComponent<AudioSource>().Play();
       }

        if (GarageControl.BusSelect == 2)
        {

            Levelcomplete.gameObject.SetActive(false);
            LevelFailed.gameObject.SetActive(false);
            Buses[1].gameObject.SetActive(true);
           player.gameObject.GetComponent<RCCCarCameraConfig>().distance = 14.48f;
           player.gameObject.GetComponent<RCCCarCameraConfig>().height = 4.7f;
            RccMainCamera.gameObject.GetComponent<RCCCarCamera>().distance = 14.48f;
             RccMainCamera.gameObject.GetComponent<RCCCarCamera>().height = 4.7f;
            RccCanvas.gameObject.GetComponent<AudioSource>().clip = clips[1];
            RccCanvas.gameObject.GetComponent<AudioSource>().Play();
        }
        if (GarageControl.BusSelect == 3)
        {

            Levelcomplete.gameObject.SetActive(false);
            LevelFailed.gameObject.SetActive(false);
            Buses[2].gameObject.SetActive(true);
            player.gameObject.GetComponent<RCCCarCameraConfig>().distance = 14.48f;
            player.gameObject.GetComponent<RCCCarCameraConfig>().height = 4.7f;
            RccMainCamera.gameObject.GetComponent<RCCCarCamera>().distance = 14.48f;
            RccMainCamera.gameObject.GetComponent<RCCCarCamera>().height = 4.7f;
            RccCanvas.gameObject.GetComponent<AudioSource>().clip = clips[2];
            RccCanvas.gameObject.GetComponent<AudioSource>().Play();
        }

        // Every station is hidden so that only the current level's station is turned on in the
        // branches below.
        for (int i = 0; i < LevelStation.Length; i++)
        {
            LevelStation[i].gameObject.SetActive(false);
        }
        if (Envirnment == 1)
        {
            RenderSettings.skybox = ShinyskyBox;
            Directlght.intensity = 1f;
        }
        if (Envirnment == 2)
        {
            RenderSettings.skybox = EveningkyBox;
            Directlght.intensity = 0.1f;

        }
       else if (Envirnment == 3)
        {
            print("11kdd");
            // Night drops the ambient and sun light, and only this case switches the two headlight
            // objects on.
            RenderSettings.skybox = NightSkyBox;
            RenderSettings.ambientIntensity = 0.3f;
            Directlght.intensity = 0f;
            headlight1.gameObject.SetActive(true);
            headlight2.gameObject.SetActive(true);
        }
        // Cleared so a value left in the static field from an earlier scene cannot trigger a stop
        // on the first frame.
        BusStop = 0;
        // Levels 1, 4, 7 and 10 use grass and the green road; 2, 5, 8 and 11 use mud, rain and the
        // lightning coroutine; 3 and 9 use snow. Levels 1 to 5 show TowardsTopSign and 7 to 11
        // TowardsBotttomSign. A Level with no branch, such as 0 when the key was never saved,
        // leaves the player in place and opens no instruction panel.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            // One SplatPrototype per texture, in array order, replaces the terrain's whole layer
            // list.
            SplatPrototype[] splatPrototypes = new SplatPrototype[GrassTextureForTerrain.Length];
            for (int i = 0; i < GrassTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = GrassTextureForTerrain[i];
            }
           tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex",GreenRoadTex);
            TowardsTopSign.gameObject.SetActive(true);
            LevelStation[0].gameObject.SetActive(true);
            player.transform.position = Level1Point.transform.position;
            player.transform.rotation = Level1Point.transform.rotation;
            InstructionPanelOn();


        }
        if (PlayerPrefs.GetInt("Level") == 2)
        {
            // Started by name; it loops for as long as this object stays active, flashing the
            // directional light.
            StartCoroutine("RainEnvirnmentSfx");
            SplatPrototype[] splatPrototypes = new SplatPrototype[MudTextureForTerrain.Length];
            for (int i = 0; i < MudTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = MudTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex", MudRoadTex);
            RainParticles.gameObject.SetActive(true);
            TowardsTopSign.gameObject.SetActive(true);
            LevelStation[1].gameObject.SetActive(true);
            // Level 2 reuses level 1's start point.
            player.transform.position = Level1Point.transform.position;
            player.transform.rotation = Level1Point.transform.rotation;
            InstructionPanelOn();
        }
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            SplatPrototype[] splatPrototypes = new SplatPrototype[SnowTextureForTerrain.Length];
            for (int i = 0; i < SnowTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = SnowTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex", SnowRoadTex);
            SnowParticles.gameObject.SetActive(true);
            TowardsTopSign.gameObject.SetActive(true);
            LevelStation[2].gameObject.SetActive(true);
            player.transform.position = Level3Point.transform.position;
            player.transform.rotation = Level3Point.transform.rotation;
            InstructionPanelOn();
        }
        if (PlayerPrefs.GetInt("Level") == 4)
        {

            SplatPrototype[] splatPrototypes = new SplatPrototype[GrassTextureForTerrain.Length];
            for (int i = 0; i < GrassTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = GrassTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex", GreenRoadTex);
            TowardsTopSign.gameObject.SetActive(true);
            LevelStation[3].gameObject.SetActive(true);
            player.transform.position = Level4Point.transform.position;
            player.transform.rotation = Level4Point.transform.rotation;
            InstructionPanelOn();

       
        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            StartCoroutine("RainEnvirnmentSfx");
            SplatPrototype[] splatPrototypes = new SplatPrototype[MudTextureForTerrain.Length];
            for (int i = 0; i < MudTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = MudTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RainParticles.gameObject.SetActive(true);
            RoadMaterial.SetTexture("_MainTex", MudRoadTex);
            TowardsTopSign.gameObject.SetActive(true);
            LevelStation[4].gameObject.SetActive(true);
            player.transform.position = Level5Point.transform.position;
            player.transform.rotation = Level5Point.transform.rotation;
            InstructionPanelOn();

        }

        // No level 6 branch exists, so level 7 uses LevelStation[5].
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            SplatPrototype[] splatPrototypes = new SplatPrototype[GrassTextureForTerrain.Length];
            for (int i = 0; i < GrassTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = GrassTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex", GreenRoadTex);
            TowardsBotttomSign.gameObject.SetActive(true);
            LevelStation[5].gameObject.SetActive(true);
            player.transform.position = Level7Point.transform.position;
            player.transform.rotation = Level7Point.transform.rotation;
            InstructionPanelOn();
        }
        if (PlayerPrefs.GetInt("Level") == 8)
        {
            StartCoroutine("RainEnvirnmentSfx");
            SplatPrototype[] splatPrototypes = new SplatPrototype[MudTextureForTerrain.Length];
            for (int i = 0; i < MudTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = MudTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex", MudRoadTex);
            RainParticles.gameObject.SetActive(true);
            TowardsBotttomSign.gameObject.SetActive(true);
            LevelStation[6].gameObject.SetActive(true);
            player.transform.position = Level8Point.transform.position;
            player.transform.rotation = Level8Point.transform.rotation;
            InstructionPanelOn();
        }
        if (PlayerPrefs.GetInt("Level") == 9)
        {
            SplatPrototype[] splatPrototypes = new SplatPrototype[SnowTextureForTerrain.Length];
            for (int i = 0; i < SnowTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = SnowTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex", SnowRoadTex);
            SnowParticles.gameObject.SetActive(true);
            TowardsBotttomSign.gameObject.SetActive(true);
            LevelStation[7].gameObject.SetActive(true);
            player.transform.position = Level9Point.transform.position;
            player.transform.rotation = Level9Point.transform.rotation;
            InstructionPanelOn();
        }
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            SplatPrototype[] splatPrototypes = new SplatPrototype[GrassTextureForTerrain.Length];
            for (int i = 0; i < GrassTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = GrassTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RoadMaterial.SetTexture("_MainTex", GreenRoadTex);
            TowardsBotttomSign.gameObject.SetActive(true);
            LevelStation[8].gameObject.SetActive(true);
            player.transform.position = Level10Point.transform.position;
            player.transform.rotation = Level10Point.transform.rotation;
            InstructionPanelOn();
        }
       
        if (PlayerPrefs.GetInt("Level") == 11)
        {
            StartCoroutine("RainEnvirnmentSfx");

            SplatPrototype[] splatPrototypes = new SplatPrototype[MudTextureForTerrain.Length];
            for (int i = 0; i < MudTextureForTerrain.Length; i++)
            {
                splatPrototypes[i] = new SplatPrototype();
                splatPrototypes[i].texture = MudTextureForTerrain[i];
            }
            tr.terrainData.splatPrototypes = splatPrototypes;
            RainParticles.gameObject.SetActive(true);
            RoadMaterial.SetTexture("_MainTex", MudRoadTex);
            TowardsBotttomSign.gameObject.SetActive(true);
            LevelStation[9].gameObject.SetActive(true);
            player.transform.position = Level11Point.transform.position;
            player.transform.rotation = Level11Point.transform.rotation;
            InstructionPanelOn();
        }

    }

    /// <summary>
    /// Polls the static BusStop value each frame and reacts to a stop only on the frame it is seen.
    /// </summary>
    void Update()
    {
        // Reapplied every frame; it only takes effect because Awake turned vSync off.
        Application.targetFrameRate = 30;
        // Value 1 is a stop along the route: the dashboard view is dropped if on, input is
        // disabled, the right-side camera is shown, and AgainDrive is scheduled to hand control
        // back.
        if (BusStop == 1)
        {  
            // Hiding the dashboard and reshowing the body lets the stop camera see the bus;
            // AgainDrive reverses this afterwards if the flag is still set.
            if(dashboardCameraEnable) 
            {
                 dashboardBoard.gameObject.SetActive(false);
                 dashCamera.gameObject.SetActive(false);
            if (GarageControl.BusSelect == 1)
            {
                Buses[0].gameObject.SetActive(true);
            }
            else if (GarageControl.BusSelect == 2)
            {
                Buses[1].gameObject.SetActive(true);
            }
            else if (GarageControl.BusSelect == 3)
            {
                Buses[2].gameObject.SetActive(true);
            }

            }
            
            // Only level 3 activates this object at its stop.
            if (PlayerPrefs.GetInt("Level") == 3)
            {
                BusForceStopLevel3.gameObject.SetActive(true);
            }

            BusControl.gameObject.SetActive(false);
            RightCamera.gameObject.SetActive(true);
            // Signals MoveTowardsBus through its static field; this class only writes it.
            MoveTowardsBus.passengerwalk = 1;
            // Reset before Invoke so the branch runs once per stop instead of scheduling
            // AgainDrive again every frame.
            BusStop = 0;
            // Invoke counts scaled time, so a pause during these 10 seconds delays the resume by
            // the length of the pause.
            Invoke("AgainDrive", 10);
        }
        else if (BusStop == 2)
        {
            // Value 2 is the final destination; as at a mid-route stop, the dashboard view is
            // dropped so the bus body is visible.
            if (dashboardCameraEnable)
            {
 
                dashboardBoard.gameObject.SetActive(false);
                dashCamera.gameObject.SetActive(false);
                if (GarageControl.BusSelect == 1)
                {
                    Buses[0].gameObject.SetActive(true);
                }
                else if (GarageControl.BusSelect == 2)
                {
                    Buses[1].gameObject.SetActive(true);
                }
                else if (GarageControl.BusSelect == 3)
                {
                    Buses[2].gameObject.SetActive(true);
                }
            }
            // A kinematic rigidbody ignores physics, holding the bus in place; this branch
            // schedules no AgainDrive, so it is not released again.
            player.gameObject.GetComponent<Rigidbody>().isKinematic = true;
            BusControl.gameObject.SetActive(false);


            // Each level turns on its own mix of passengers and a camera; levels 5 and 10 use
            // effect2, and level 5 also uses level5Camera and hides Level5Indicator.
            if (PlayerPrefs.GetInt("Level") == 1)
            {
                effect1.gameObject.SetActive(true);
                DestinationCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);
                GranMother.gameObject.SetActive(true);

            }
            if (PlayerPrefs.GetInt("Level") == 2)
            {
                effect1.gameObject.SetActive(true);
                DestinationCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") == 3)
            {
                effect1.gameObject.SetActive(true);
                DestinationCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);
                Male2.gameObject.SetActive(true);
                GranMother.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") == 4)
            {
                effect1.gameObject.SetActive(true);
                DestinationCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Male2.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") == 5)
            {
                effect2.gameObject.SetActive(true);
                level5Camera.gameObject.SetActive(true);
                Level5Indicator.gameObject.SetActive(false);

                Male.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);
                Male2.gameObject.SetActive(true);
                GranMother.gameObject.SetActive(true);
            }
            // For levels 7 to 11, M1, M2, F1 and G1 stay active but stop drawing, since only their
            // SkinnedMeshRenderer is disabled, while matching Destin objects appear in their
            // place.
            if (PlayerPrefs.GetInt("Level") == 7)
            {
                effect1.gameObject.SetActive(true);
                DestinationLeftCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Male2.gameObject.SetActive(true);

                M1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                M2.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                DestinMale.gameObject.SetActive(true);
                DestinMale2.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") == 8)
            {
                effect1.gameObject.SetActive(true);
                DestinationLeftCamera.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);
                GranMother.gameObject.SetActive(true);

                F1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                G1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                DestinFemale.gameObject.SetActive(true);
                DestinGrandMother.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") == 9)
            {
                effect1.gameObject.SetActive(true);
                DestinationLeftCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);

                M1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                F1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                DestinMale.gameObject.SetActive(true);
                DestinFemale.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") == 10)
            {
                effect2.gameObject.SetActive(true);
                DestinationLeftCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);
                GranMother.gameObject.SetActive(true);

                M1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                F1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                G1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                DestinMale.gameObject.SetActive(true);
                DestinFemale.gameObject.SetActive(true);
                DestinGrandMother.gameObject.SetActive(true);
            }
            if (PlayerPrefs.GetInt("Level") == 11)
            {
                effect1.gameObject.SetActive(true);
                DestinationLeftCamera.gameObject.SetActive(true);
                Male.gameObject.SetActive(true);
                Male2.gameObject.SetActive(true);
                Female.gameObject.SetActive(true);
                GranMother.gameObject.SetActive(true);

                M1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                M2.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                F1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                G1.gameObject.GetComponent<SkinnedMeshRenderer>().enabled = false;
                DestinMale.gameObject.SetActive(true);
                DestinFemale.gameObject.SetActive(true);
                DestinMale2.gameObject.SetActive(true);
                DestinGrandMother.gameObject.SetActive(true);
            }
            // Signals MoveToStop through its static field, then GameComplete follows six seconds
            // later in scaled time.
            MoveToStop.passengerwalk = 1;
            Invoke("GameComplete", 6);
            // Cleared so the destination sequence and its Invoke run only once.
            BusStop = 0;
        }
        else if (BusStop == 3)
        {
          
            // Value 3 is accepted and simply cleared with no other effect.
            BusStop = 0;
        }

    }
    /// <summary>
    /// Invoked 10 seconds after a mid-route stop. It restores the dashboard view if that is still
    /// the chosen view, releases the rigidbody, hides the stop camera and re-enables the driving
    /// controls.
    /// </summary>
    public void AgainDrive()
    {
        if (dashboardCameraEnable)
        {
            dashboardBoard.gameObject.SetActive(true);
            dashCamera.gameObject.SetActive(true);
            if (GarageControl.BusSelect == 1)
            {
                Buses[0].gameObject.SetActive(false);
            }
            else if (GarageControl.BusSelect == 2)
            {
                Buses[1].gameObject.SetActive(false);
            }
            else if (GarageControl.BusSelect == 3)
            {
                Buses[2].gameObject.SetActive(false);
            }
        }
        // Writing false leaves the body under physics whether or not it was kinematic before.
        player.gameObject.GetComponent<Rigidbody>().isKinematic = false;
        RightCamera.gameObject.SetActive(false);
        BusControl.gameObject.SetActive(true);
    }
    /// <summary>
    /// Raises a static flag on LevelComplete; this class only writes it.
    /// </summary>
    void GameComplete()
    {
        LevelComplete.LevelCmplt = 1;
    }
    /// <summary>
    /// Called from a level branch in Start; "Level" must lie between 1 and
    /// InstructionPanels.Length, for example level 11 reads element 10.
    /// </summary>
    void InstructionPanelOn()
    {
        InstructionPnl.gameObject.SetActive(true);
        InstructionPanels[PlayerPrefs.GetInt("Level")-1].gameObject.SetActive(true);
    }
    /// <summary>
    /// Controls stay off from Start until this button runs; it also sets TimeControl.StopLevelTime
    /// to 1 at the same moment.
    /// </summary>
    public void OKButton()
    {
        TimeControl.StopLevelTime = 1;
        InstructionPnl.gameObject.SetActive(false);
        BusControl.gameObject.SetActive(true);
    }

    //*********Pause
    public void pause()
    {
        // Only Sound value 2 mutes; any other value leaves the listener volume alone.
        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            AudioListener.volume = 0;
        }
        // A time scale of 0 freezes physics and scaled timers, including pending Invoke calls and
        // the coroutine's WaitForSeconds.
        Time.timeScale = 0;
        BusControl.gameObject.SetActive(false);
        pausepanel.gameObject.SetActive(true);
    }

    public void resume()
    {
        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            AudioListener.volume = 1;
        }
        // Restoring 1 lets the AgainDrive or GameComplete timers and the coroutine continue from
        // where they stopped.
        Time.timeScale = 1;
        BusControl.gameObject.SetActive(true);
        
        pausepanel.gameObject.SetActive(false);
    }

    /// <summary>
    /// Time.timeScale is global and survives scene loads, so it is set back to 1 before leaving;
    /// otherwise the next scene would start frozen.
    /// </summary>
    public void home()
    {
        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            AudioListener.volume = 1;
        }
        Time.timeScale = 1;
        Levelcomplete.gameObject.SetActive(false);
        LevelFailed.gameObject.SetActive(false);
        SceneManager.LoadScene("Loading");

    }

    /// <summary>
    /// Loads the menu; unlike home and restart it leaves AudioListener.volume unchanged.
    /// </summary>
    public void next()   
    {
        Time.timeScale = 1;
        Levelcomplete.gameObject.SetActive(false);
        LevelFailed.gameObject.SetActive(false);
        SceneManager.LoadScene("Menu");
      
    }

    /// <summary>
    /// Goes through the "AdLoading" scene after restoring time and, for Sound 2, volume.
    /// </summary>
    public void restart() 
    {
        if (PlayerPrefs.GetInt("Sound") == 2)
        {
            AudioListener.volume = 1;
        }
        Time.timeScale = 1;
        Levelcomplete.gameObject.SetActive(false);
        LevelFailed.gameObject.SetActive(false);
        SceneManager.LoadScene("AdLoading");

        
    }



    /// <summary>
    /// Each press moves cameraControl through three views: 0 to the dashboard with the wheel on and
    /// the bus body hidden, 1 to the third camera with accelerometer steering, and 2 to the main
    /// RCC camera, then back to 0. Step 2 leaves the steering set by step 1 unchanged.
    /// </summary>
    public void switchcameraControl()
    {
        if (cameraControl == 0)
        {
            dashboardCameraEnable = true;
            cameraControl++;
            // The dashboard view turns the on-screen wheel on and accelerometer steering off.
            player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            player.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
            RccMainCamera.gameObject.SetActive(false);

         
            dashboardBoard.gameObject.SetActive(true);
            dashCamera.gameObject.SetActive(true);


            if (GarageControl.BusSelect == 1)
            {
                // The selected bus body is hidden while the dashboard view is on; the stop
                // handlers and AgainDrive toggle it using dashboardCameraEnable.
                Buses[0].gameObject.SetActive(false);
            }
            else if (GarageControl.BusSelect == 2)
            {
                Buses[1].gameObject.SetActive(false);
            }
            else if (GarageControl.BusSelect == 3)
            {
                Buses[2].gameObject.SetActive(false);
            }
        }
        else if(cameraControl == 1)
        {
            // Clearing the flag keeps the stop handlers and AgainDrive from bringing the dashboard
            // back.
            dashboardCameraEnable = false;
            thirdcamera.gameObject.SetActive(true);
            RccMainCamera.gameObject.SetActive(false);
            // The dashboard view ends here, so its board and camera go and the bus it hid is
            // shown again.
            dashboardBoard.gameObject.SetActive(false);
            dashCamera.gameObject.SetActive(false);
            if (GarageControl.BusSelect == 1)
            {
                Buses[0].gameObject.SetActive(true);
            }
            else if (GarageControl.BusSelect == 2)
            {
                Buses[1].gameObject.SetActive(true);
            }
            else if (GarageControl.BusSelect == 3)
            {
                Buses[2].gameObject.SetActive(true);
            }
            // The third-camera view switches steering to the accelerometer and turns the
            // on-screen steering wheel off.
            player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
            player.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            cameraControl++;
        }
        else if(cameraControl == 2)
        {
            dashboardCameraEnable = false;
            // This re-shows the selected bus that the dashboard mode hid. RccMainCamera is turned
            // on here and thirdcamera off.
            RccMainCamera.gameObject.SetActive(true);
            thirdcamera.gameObject.SetActive(false);
            dashboardBoard.gameObject.SetActive(false);
            dashCamera.gameObject.SetActive(false);


            if (GarageControl.BusSelect == 1)
            {
                Buses[0].gameObject.SetActive(true);
            }
            else if (GarageControl.BusSelect == 2)
            {
                Buses[1].gameObject.SetActive(true);
            }
            else if (GarageControl.BusSelect == 3)
            {
                Buses[2].gameObject.SetActive(true);
            }


            // Wraps around so the next press starts again with the dashboard.
            cameraControl = 0;
        }

    }
    /// <summary>
    /// Each press moves busContrlSwitch through three steering modes: 0 turns both the
    /// accelerometer and the wheel off at a high-speed steer angle of 20; 1 turns the wheel on at
    /// 20; any other value turns the accelerometer on at 10, then wraps back to 0.
    /// </summary>
    public void BusControls() 
    {
        if (busContrlSwitch == 0)
        {
            player.GetComponent<RCCCarControllerV2>().highspeedsteerAngle = 20;
            player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            player.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            busContrlSwitch = busContrlSwitch + 1;
        }
        else if (busContrlSwitch == 1)
        {
            player.GetComponent<RCCCarControllerV2>().highspeedsteerAngle = 20;
            player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            player.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
            busContrlSwitch = busContrlSwitch + 1;
        }
        else
        {
            // Accelerometer mode halves the high-speed steer angle from 20 to 10.
            player.GetComponent<RCCCarControllerV2>().highspeedsteerAngle = 10;
            player.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = true;
            player.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            busContrlSwitch = 0;
        }

    }

    /// <summary>
    /// Each pass waits 11 seconds (8 then 3). It then steps the light through 0.5, 1, 0.5, 1, 0, 1,
    /// 0.5, 0, 1, 0 with half-second gaps and one one-second gap, 16 seconds in all. Because it
    /// ends at 0, the light stays dark through the next wait and overrides the intensity Envirnment
    /// set.
    /// </summary>
    IEnumerator RainEnvirnmentSfx() 
    {

        // The loop never exits on its own; WaitForSeconds uses scaled time, so pausing halts the
        // flashing.
        while (true)
        {
            yield return new WaitForSeconds(8);
            yield return new WaitForSeconds(3);
            Directlght.intensity = 0.5f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 1f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 0.5f;
            yield return new WaitForSeconds(1f);
            Directlght.intensity = 1f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 0f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 1f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 0.5f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 0f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 1f;
            yield return new WaitForSeconds(0.5f);
            Directlght.intensity = 0f;


        }

    

    }
}
