/*
 * Tracks the vehicle's health and the distance it travels, shows both in UI text, and loads scene
 * index 3 once health reaches zero. Each frame adds the distance moved since the previous frame
 * and saves the running total under "Distance" in PlayerPrefs. Start saves the current scene name
 * under "Restart".
 */
using UnityEngine.UI;
using UnityEngine;

public class HealthManager : MonoBehaviour
{
    private float healthLost;
    private float health = 100;
    public  Text healthText;
    public  Image healthBar;
    public GameTime _GameTime;
    public Text _text;

    public Transform carController;
    public float distanceCovered;
    private Vector3 oldPosition = Vector3.zero;

    private void Start()
    {
        PlayerPrefs.SetString("Restart", Application.loadedLevelName);
        PlayerPrefs.Save ();
        UpdatePercentageOfHealth();
        // Seeding the previous position here keeps the first frame from adding the distance from
        // the world origin.
        oldPosition = carController.position;
    }

    void Update()
    {

        distanceCovered += Vector3.Distance(carController.position, oldPosition);
        oldPosition = carController.position;

        _text.text = distanceCovered.ToString();

        PlayerPrefs.SetFloat("Distance", distanceCovered);
        PlayerPrefs.Save();


        if (health <= 0)
        {
            Application.LoadLevel(3);
        }
    }

    void OnCollisionEnter(Collision C)
    {

        // Only impacts with relative speed above 1 cost health, 5 points each.
        if (C.relativeVelocity.magnitude > 1)
        {
            Handheld.Vibrate();
            health -= 5;
            UpdatePercentageOfHealth();
            ScaleBar();

            if (health <= 0)
            {
                Application.LoadLevel(3);
                health = 0;
            }
        }

    }


    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "Health")
        {
            // Health has no upper cap here, so a pickup at 100 gives 110.
            health = health + 10;
            UpdatePercentageOfHealth();
            ScaleBar();
            _GameTime.levelTimeRemaining += 10f;
            obj.gameObject.SetActive(false);
        }


    }

    void ScaleBar()
    {
        if (healthBar != null)
        {
            healthLost = 100 - health;

            // The fill shows health lost, not health left: at 85 health the fill is 15 / 100 =
            // 0.15.
            healthBar.fillAmount = healthLost / 100;
        }

    }

    public void UpdatePercentageOfHealth()
    {
        if (healthText)
        {
            healthText.text = health.ToString() + " %";
        }

    }
}
