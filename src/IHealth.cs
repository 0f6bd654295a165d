using UnityEngine;

/// <summary>
/// Every property has a setter, so callers can change health directly, not only through AutoHeal.
/// </summary>
public interface IHealth
{
    float CurrentHealth { get; set; }                 // the amount of current health the player has
    float MaxHealth { get; set; }                  // the max ammount of health the player has
    float HealRate { get; set; }                  // how much health the player replenishes
    bool UseHealth { get; set; }

    void AutoHeal();
}
