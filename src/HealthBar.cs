using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{
    healthAndDamage healthAndDamage;
    public Image healthbar;
    public float health;

    // Use this for initialization
    void Start()
    {
        healthAndDamage = FindObjectOfType<healthAndDamage>();
        healthbar = GetComponent<Image>();
    }

    // Update is called once per frame
    void Update()
    {
        // Divided by MaxHealth, 100, so 75 hit points fill 0.75 of the image.
        health = healthAndDamage.hitPoints/DeathCount.MaxHealth;
        healthbar.fillAmount = health;
    }
}
