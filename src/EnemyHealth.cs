/*
 * Shrinks a health bar object as this enemy is struck. Each collision calls LoseHealth, which
 * subtracts a random amount from CurrentHealth and rescales the bar's x axis to the remaining
 * fraction of DeathCount.MaxHealth.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyHealth : MonoBehaviour
{
    float Speed = 4;
    public float CurrentHealth;
    float Cal_CurrentHealth;

    public GameObject HealthBar;
    public GameObject FullHealthBar;
    float Timer;
    Image[] HealthBarImages;

    bool bHit = false;
    public int Damage;

    // Use this for initialization
    void Start()
    {
        // 100 is clamped to 1 in SetHealthBar, so the bar starts at full width.
        Cal_CurrentHealth = 100;
        SetHealthBar(Cal_CurrentHealth);

    }

   

    void OnCollisionEnter(Collision collision)
    {
       
        bHit = true;
        Debug.Log(CurrentHealth);
        LoseHealth();


    }

    void OnCollisionExit(Collision col)
    {
        bHit = false;

    }

    void LoseHealth()
    {
        bHit = true;
        // Integer Random.Range excludes 11, so each hit removes 1 to 10.
        Damage = Random.Range(1, 11);
        CurrentHealth -= Damage;
        // With CurrentHealth 80 and MaxHealth 100 this gives 0.8, an 80 percent wide bar.
        float Cal_CurrentHealth = CurrentHealth / DeathCount.MaxHealth;
        SetHealthBar(Cal_CurrentHealth);
    }

    public void SetHealthBar(float myHealth)
    {
        // Only x changes, and it is clamped to 0 through 1, so overkill leaves an empty bar rather
        // than a negative, mirrored one.
        HealthBar.transform.localScale = new Vector3(Mathf.Clamp(myHealth, 0, 1), HealthBar.transform.localScale.y, HealthBar.transform.localScale.z);
    }

}
