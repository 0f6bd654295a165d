using UnityEngine;
using Invector.CharacterController;

public interface IStamina
{                             
    float CurrentStamina { get; set; }              // the current stamina the player has
    float MaxStamina { get; set; }                  // he max amount of stamina the player can have
    float StaminaDepleteRate { get; set; }

    float StaminaRegenRate { get; set; }
    bool UseStamina { get; set; }

    /// <summary>
    /// Takes the Invector controller, which is why this file imports Invector.CharacterController.
    /// </summary>
    void OperateStamina(vThirdPersonController cc);
}
