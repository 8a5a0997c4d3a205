/*
 * Empty MonoBehaviour holding only region markers; attaching it adds no behaviour.
 */
using UnityEngine;

public class RatePopUpManager : MonoBehaviour
{
    #region MONO_BEHAVIOUR
    #endregion

    #region STATES
    #endregion

    #region ESTABLISHING_GAME_LOGIC
    #endregion

    #region MONO_BEHAVIOUR_FUNCTIONS
    #endregion

    #region STATE_FUNCTIONS
    #endregion
}
