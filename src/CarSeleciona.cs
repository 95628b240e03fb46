/*
 * Drives a car-selection screen entirely through PlayerPrefs. SelectCar reads the keys "Car",
 * "SelectCar", "BF150", "InsCoins" and "BlockCar" every frame and shows or hides its scene objects
 * to match. The button classes only write those keys: SelectCarDireita and SelectCarEsquerda step
 * "Car" and clear both flags, while SelectCarOk either loads "SelectScene" or sets "BlockCar" to
 * "true". Each button records a pointer press in a private flag and acts on it once in its next
 * Update, then clears the flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

/// <summary>
/// Keeps the displayed car, the coin text and the overlay objects in step with PlayerPrefs; it
/// never reads input itself.
/// </summary>
public class SelectCar : MonoBehaviour
{
    #region useful Variables
    /// <summary>
    /// Exactly one of L200 and F150 is active after a selection is applied, and PL200/PF150 follow
    /// the same choice.
    /// </summary>
    public GameObject L200;
    public GameObject F150;

    public GameObject PL200;
    public GameObject PF150;

    /// <summary>
    /// Shown only while F150 is selected and the "BF150" key is not exactly "true".
    /// </summary>
    public GameObject BF150;

    public GameObject Coins;

    /// <summary>
    /// InsCoins and BInsCoins are always switched together from the "InsCoins" key.
    /// </summary>
    public GameObject InsCoins;

    public GameObject BInsCoins;

    /// <summary>
    /// BCar and BLCar are always switched together from the "BlockCar" key, which SelectCarOk sets
    /// to "true".
    /// </summary>
    public GameObject BCar;
    public GameObject BLCar;
    #endregion

    #region Methods

    void Start()
    {
        // Writing "false" here hides the BlockCar and InsCoins objects on entry, so a "true" left
        // over from an earlier visit does not show them.
        PlayerPrefs.SetString("BlockCar", "false");

        PlayerPrefs.SetString("InsCoins", "false");

        Coins.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("coins").ToString();

        // Start applies the stored selection so the first frame is already correct; Update repeats
        // the same logic every frame afterwards.
        if (PlayerPrefs.GetString("SelectCar").Equals("L200"))
        {
            L200.SetActive(true);
            F150.SetActive(false);

            PL200.SetActive(true);
            PF150.SetActive(false);

            BF150.SetActive(false);
        }
        if (PlayerPrefs.GetString("SelectCar").Equals("F150"))
        {
            L200.SetActive(false);
            F150.SetActive(true);

            PL200.SetActive(false);
            PF150.SetActive(true);

            // An empty value means the key was never written; it shows BF150 just like any value
            // other than "true".
            if (PlayerPrefs.GetString("BF150").Equals(string.Empty))
            {
                BF150.SetActive(true);
            }
            else if (PlayerPrefs.GetString("BF150").Equals("true"))
            {
                BF150.SetActive(false);
            }
            else
            {
                BF150.SetActive(true);
            }
        }
        else
        {
            BF150.SetActive(false);
        }
    }

    void Update()
    {
        Coins.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetFloat("coins").ToString();

        // Maps the counter to a car: 0 gives "L200" and 1 gives "F150". Any other value at or
        // below 1, such as 0.5, leaves "SelectCar" unchanged.
        if (PlayerPrefs.GetFloat("Car") <= 1)
        {
            if (PlayerPrefs.GetFloat("Car").Equals(0f))
            {
                PlayerPrefs.SetString("SelectCar", "L200");
            }
            else if (PlayerPrefs.GetFloat("Car").Equals(1f))
            {
                PlayerPrefs.SetString("SelectCar", "F150");
            }
        }
        else
        {
            // Wraps the counter: after a button press raises "Car" from 1 to 2, this resets it to
            // 0 and selects "L200", so the choice cycles between the two cars.
            PlayerPrefs.SetString("SelectCar", "L200");
            PlayerPrefs.SetFloat("Car", 0);
        }

        if (PlayerPrefs.GetString("SelectCar").Equals("L200"))
        {
            L200.SetActive(true);
            F150.SetActive(false);

            PL200.SetActive(true);
            PF150.SetActive(false);

            BF150.SetActive(false);
        }
        if (PlayerPrefs.GetString("SelectCar").Equals("F150"))
        {
            F150.SetActive(true);
            L200.SetActive(false);

            PF150.SetActive(true);
            PL200.SetActive(false);

            if (PlayerPrefs.GetString("BF150").Equals(string.Empty))
            {
                BF150.SetActive(true);
            }
            else if (PlayerPrefs.GetString("BF150").Equals("true"))
            {
                BF150.SetActive(false);
            }
            else
            {
                BF150.SetActive(true);
            }
        }

        // Only the exact value "true" shows the InsCoins pair; an empty or any other value hides
        // it.
        if (PlayerPrefs.GetString("InsCoins").Equals(string.Empty))
        {
            InsCoins.SetActive(false);
            BInsCoins.SetActive(false);
        }
        else if (PlayerPrefs.GetString("InsCoins").Equals("true"))
        {
            InsCoins.SetActive(true);
            BInsCoins.SetActive(true);
        }
        else
        {
            InsCoins.SetActive(false);
            BInsCoins.SetActive(false);
        }

        // Only the exact value "true" shows the BlockCar pair; SelectCar.Start and each step
        // button write "false" to hide it again.
        if (PlayerPrefs.GetString("BlockCar").Equals(string.Empty))
        {
            BCar.SetActive(false);
            BLCar.SetActive(false);
        }
        else if (PlayerPrefs.GetString("BlockCar").Equals("true"))
        {
            BCar.SetActive(true);
            BLCar.SetActive(true);
        }
        else
        {
            BCar.SetActive(false);
            BLCar.SetActive(false);
        }
    }
    #endregion
}

public class SelectCarDireita : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    /// <summary>
    /// Set by OnPointerDown and consumed by the next Update, so one press performs one step.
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
            // Raises the counter by one; SelectCar.Update then maps the new value to a car or
            // wraps it back to 0.
            PlayerPrefs.SetFloat("Car", PlayerPrefs.GetFloat("Car") + 1);
            // Clearing both flags hides the BlockCar and InsCoins overlays as soon as the
            // selection changes.
            PlayerPrefs.SetString("BlockCar", "false");
            PlayerPrefs.SetString("InsCoins", "false");

            pressing = false;
        }


    }
}

public class SelectCarEsquerda : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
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
            PlayerPrefs.SetFloat("Car", PlayerPrefs.GetFloat("Car") + 1);
            PlayerPrefs.SetString("BlockCar", "false");
            PlayerPrefs.SetString("InsCoins", "false");
            pressing = false;
        }

    }
}

public class SelectCarOk : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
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
            // carro stays 0 unless the selected car may be used: "L200" always may, and "F150"
            // only when "BF150" is "true".
            int carro = 0;
            if (PlayerPrefs.GetString("SelectCar").Equals("F150"))
            {
                if (PlayerPrefs.GetString("BF150").Equals("true"))
                {
                    carro = 1;
                }
                else
                {
                    carro = 0;
                }
            }

            if (PlayerPrefs.GetString("SelectCar").Equals("L200"))
            {
                carro = 1;
            }

            if (carro == 1)
            {
                SceneManager.LoadScene("SelectScene");
            }
            else
            {
                // Instead of leaving the scene, this flag makes SelectCar.Update show BCar and
                // BLCar on the next frame.
                PlayerPrefs.SetString("BlockCar", "true");
            }
            pressing = false;
        }

    }
}
