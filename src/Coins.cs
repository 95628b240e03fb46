/*
 * Holds menu buttons and a stage-select screen, all driven by PlayerPrefs. Each button class
 * records a pointer press in a private flag and acts on it in its next Update: Sair quits the
 * application, and Scene_01 to Scene_05 store a stage name under "LoadScene" and then load the
 * scene "Loading". Scenes refreshes the coin total every frame. For each of five stages it shows
 * the stored time from "TempoScene_00N" and at most one of three objects, chosen by time
 * thresholds. Stages two to five are gated by "lblStage0N" being "true"; otherwise Scenes shows
 * that stage's b0N object and disables its Scene_0N button component.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class Sair : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// True between pointer down and pointer up; Update checks it every frame while it is set.
    /// </summary>
    private bool pressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }

    void Update()
    {
        if (pressing == true)
        {
            // Application.Quit has no effect inside the Unity editor, so this only ends a built
            // player.
            Application.Quit();
        }
    }
}

public class Scene_01 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Set on pointer down and cleared by Update after it acts, so one press triggers one load.
    /// </summary>
    private bool pressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
    }

    void Update()
    {
        if (pressing == true)
        {
            // The target name is written before the switch so that it is already in PlayerPrefs
            // when the "Loading" scene starts.
            PlayerPrefs.SetString("LoadScene", "Scene_01");
            // SceneManager.LoadScene finishes after the current frame, so the line that clears
            // pressing still runs.
            SceneManager.LoadScene("Loading");
            pressing = false;
        }


    }
}

public class Scene_02 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }

    void Update()
    {
        if (pressing == true)
        {
            // Same pattern as Scene_01; Scenes disables this component while stage two is locked,
            // and a disabled component's Update does not run.
            PlayerPrefs.SetString("LoadScene", "Scene_02");
            SceneManager.LoadScene("Loading");
            pressing = false;
        }

    }
}

public class Scene_03 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }

    void Update()
    {
        if (pressing == true)
        {
            // Runs only while Scenes keeps this component enabled, which requires "lblStage03" to
            // be "true".
            PlayerPrefs.SetString("LoadScene", "Scene_03");
            SceneManager.LoadScene("Loading");
            pressing = false;
        }

    }
}



public class Scene_04 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }

    void Update()
    {
        if (pressing == true)
        {
            // Runs only while Scenes keeps this component enabled, which requires "lblStage04" to
            // be "true".
            PlayerPrefs.SetString("LoadScene", "Scene_04");
            SceneManager.LoadScene("Loading");
            pressing = false;
        }

    }
}


public class Scene_05 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    private bool pressing;

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }

    void Update()
    {
        if (pressing == true)
        {
            // Runs only while Scenes keeps this component enabled, which requires "lblStage05" to
            // be "true".
            PlayerPrefs.SetString("LoadScene", "Scene_05");
            SceneManager.LoadScene("Loading");
            pressing = false;
        }
    }
}

public class Scene_06 : MonoBehaviour
{
    #region Methods

    void Start()
    {
    }



    void Update()
    {
    }
    #endregion
}


/// <summary>
/// Rebuilds the stage-select display from PlayerPrefs every frame, so changes to the stored keys
/// show up without any extra call.
/// </summary>
public class Scenes : MonoBehaviour
{
    #region Stage_001
    /// <summary>
    /// Text object that shows the float stored under "coins".
    /// </summary>
    public GameObject txtTotalCoins;
    /// <summary>
    /// For each stage N, eN1, eN2 and eN3 are the three threshold objects, and tN shows that
    /// stage's stored time.
    /// </summary>
    public GameObject e011;
    public GameObject e012;
    public GameObject e013;
    public GameObject t01;
    #endregion

    #region Stage_002
    public GameObject e021;
    public GameObject e022;
    public GameObject e023;
    public GameObject t02;
    /// <summary>
    /// The bN objects are shown only while their stage is locked, and hidden once "lblStage0N" is
    /// "true".
    /// </summary>
    public GameObject b02;
    /// <summary>
    /// The scN fields reference the stage's button component so that Scenes can turn its loading on
    /// or off.
    /// </summary>
    public Scene_02 sc02;
    #endregion

    #region Stage_003
    public GameObject e031;
    public GameObject e032;
    public GameObject e033;
    public GameObject t03;
    public GameObject b03;
    public Scene_03 sc03;
    #endregion

    #region Stage_004
    public GameObject e041;
    public GameObject e042;
    public GameObject e043;
    public GameObject t04;
    public GameObject b04;
    public Scene_04 sc04;
    #endregion

    #region Stage_005
    public GameObject e051;
    public GameObject e052;
    public GameObject e053;
    public GameObject t05;
    public GameObject b05;
    public Scene_05 sc05;
    #endregion

    /// <summary>
    /// Stage one is always available; stages two to five each check their unlock key first and
    /// otherwise repeat the same threshold pattern with different limits.
    /// </summary>
    void Update()
    {

        //Coins
        txtTotalCoins.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("coins").ToString();

        //Stage_001
        if (PlayerPrefs.GetFloat("TempoScene_001") == 0 || PlayerPrefs.GetFloat("TempoScene_001").Equals(string.Empty))
        {
            // A stored time of 0, which is also what GetFloat returns for a missing key, counts as
            // no result: all three objects are hidden and the text reads "0.00".
            e011.SetActive(false);
            e012.SetActive(false);
            e013.SetActive(false);
            t01.SetActive(true);
            t01.GetComponent<UnityEngine.UI.Text>().text = "0.00";
        }
        else
        {
            t01.SetActive(true);
            t01.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("TempoScene_001").ToString();
            // The tiers run from slowest to fastest. At 66 or more nothing is shown, from 64 to
            // under 66 e011, from 62 to under 64 e012, and below 62 e013; for example, 63.5 shows
            // only e012.
            if (PlayerPrefs.GetFloat("TempoScene_001") >= 66f)
            {
                e011.SetActive(false);
                e012.SetActive(false);
                e013.SetActive(false);
            }
            else if (PlayerPrefs.GetFloat("TempoScene_001") >= 64f)
            {
                e011.SetActive(true);
                e012.SetActive(false);
                e013.SetActive(false);
            }
            else if (PlayerPrefs.GetFloat("TempoScene_001") >= 62f)
            {
                e011.SetActive(false);
                e012.SetActive(true);
                e013.SetActive(false);
            }
            else
            {
                e011.SetActive(false);
                e012.SetActive(false);
                e013.SetActive(true);
            }
        }


        //Stage_002
        if (PlayerPrefs.GetString("lblStage02").Equals("true"))
        {
            b02.SetActive(false);
            // Enabling the button component lets its Update run, so a press on it loads stage two.
            sc02.enabled = true;

            if (PlayerPrefs.GetFloat("TempoScene_002") == 0 || PlayerPrefs.GetFloat("TempoScene_002").Equals(string.Empty))
            {
                e021.SetActive(false);
                e022.SetActive(false);
                e023.SetActive(false);
                t02.SetActive(true);
                t02.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            }
            else
            {
                t02.SetActive(true);
                t02.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("TempoScene_002").ToString();
                // The stage two limits are 39, 37 and 35, so 36 shows e022 and 34.9 shows e023.
                if (PlayerPrefs.GetFloat("TempoScene_002") >= 39f)
                {
                    e021.SetActive(false);
                    e022.SetActive(false);
                    e023.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_002") >= 37f)
                {
                    e021.SetActive(true);
                    e022.SetActive(false);
                    e023.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_002") >= 35f)
                {
                    e021.SetActive(false);
                    e022.SetActive(true);
                    e023.SetActive(false);
                }
                else
                {
                    e021.SetActive(false);
                    e022.SetActive(false);
                    e023.SetActive(true);
                }
            }
        }
        else
        {
            // While the stage is locked, all three objects are hidden, the time reads "0.00", the
            // b02 object is shown and the button component is disabled, so it cannot load the
            // stage.
            e021.SetActive(false);
            e022.SetActive(false);
            e023.SetActive(false);
            t02.SetActive(true);
            t02.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            b02.SetActive(true);
            sc02.enabled = false;
        }

        //Stage_003
        if (PlayerPrefs.GetString("lblStage03").Equals("true"))
        {
            b03.SetActive(false);
            sc03.enabled = true;

            if (PlayerPrefs.GetFloat("TempoScene_003") == 0 || PlayerPrefs.GetFloat("TempoScene_003").Equals(string.Empty))
            {
                e031.SetActive(false);
                e032.SetActive(false);
                e033.SetActive(false);
                t03.SetActive(true);
                t03.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            }
            else
            {
                t03.SetActive(true);
                t03.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("TempoScene_003").ToString();
                // The stage three limits are 52, 50 and 48, following the same order as stage one.
                if (PlayerPrefs.GetFloat("TempoScene_003") >= 52f)
                {
                    e031.SetActive(false);
                    e032.SetActive(false);
                    e033.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_003") >= 50f)
                {
                    e031.SetActive(true);
                    e032.SetActive(false);
                    e033.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_003") >= 48f)
                {
                    e031.SetActive(false);
                    e032.SetActive(true);
                    e033.SetActive(false);
                }
                else
                {
                    e031.SetActive(false);
                    e032.SetActive(false);
                    e033.SetActive(true);
                }
            }
        }
        else
        {
            e031.SetActive(false);
            e032.SetActive(false);
            e033.SetActive(false);
            t03.SetActive(true);
            t03.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            b03.SetActive(true);
            // Disabling sc03 stops its Update, so Scene_03 cannot load while the stage is locked.
            sc03.enabled = false;
        }

        //Stage_004
        if (PlayerPrefs.GetString("lblStage04").Equals("true"))
        {
            b04.SetActive(false);
            sc04.enabled = true;

            if (PlayerPrefs.GetFloat("TempoScene_004") == 0 || PlayerPrefs.GetFloat("TempoScene_004").Equals(string.Empty))
            {
                e041.SetActive(false);
                e042.SetActive(false);
                e043.SetActive(false);
                t04.SetActive(true);
                t04.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            }
            else
            {
                t04.SetActive(true);
                t04.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("TempoScene_004").ToString();
                // The stage four limits are 54, 52 and 50; for example, 51 shows e042.
                if (PlayerPrefs.GetFloat("TempoScene_004") >= 54f)
                {
                    e041.SetActive(false);
                    e042.SetActive(false);
                    e043.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_004") >= 52f)
                {
                    e041.SetActive(true);
                    e042.SetActive(false);
                    e043.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_004") >= 50f)
                {
                    e041.SetActive(false);
                    e042.SetActive(true);
                    e043.SetActive(false);
                }
                else
                {
                    e041.SetActive(false);
                    e042.SetActive(false);
                    e043.SetActive(true);
                }
            }
        }
        else
        {
            e041.SetActive(false);
            e042.SetActive(false);
            e043.SetActive(false);
            t04.SetActive(true);
            t04.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            b04.SetActive(true);
            sc04.enabled = false;
        }

        //Stage_005
        if (PlayerPrefs.GetString("lblStage05").Equals("true"))
        {
            b05.SetActive(false);
            sc05.enabled = true;

            if (PlayerPrefs.GetFloat("TempoScene_005") == 0 || PlayerPrefs.GetFloat("TempoScene_005").Equals(string.Empty))
            {
                e051.SetActive(false);
                e052.SetActive(false);
                e053.SetActive(false);
                t05.SetActive(true);
                t05.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            }
            else
            {
                t05.SetActive(true);
                t05.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("TempoScene_005").ToString();
                // The stage five limits are 69, 67 and 65; for example, 64 shows e053.
                if (PlayerPrefs.GetFloat("TempoScene_005") >= 69f)
                {
                    e051.SetActive(false);
                    e052.SetActive(false);
                    e053.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_005") >= 67f)
                {
                    e051.SetActive(true);
                    e052.SetActive(false);
                    e053.SetActive(false);
                }
                else if (PlayerPrefs.GetFloat("TempoScene_005") >= 65f)
                {
                    e051.SetActive(false);
                    e052.SetActive(true);
                    e053.SetActive(false);
                }
                else
                {
                    e051.SetActive(false);
                    e052.SetActive(false);
                    e053.SetActive(true);
                }
            }
        }
        else
        {
            e051.SetActive(false);
            e052.SetActive(false);
            e053.SetActive(false);
            t05.SetActive(true);
            t05.GetComponent<UnityEngine.UI.Text>().text = "0.00";
            b05.SetActive(true);
            // Disabling sc05 stops its Update, so Scene_05 cannot load while the stage is locked.
            sc05.enabled = false;
        }


    }

    void Start()
    {
    }
}
