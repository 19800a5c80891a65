/*
 * A timer component for one powerup type. Init stores the type and a duration table, and reads the
 * saved level from prefs under the type name plus "Level". Activate starts a coroutine that waits
 * the duration given by PowerupsManager and then asks the manager to deactivate this type. A pause
 * stops the wait and asks CoroutineData for a new duration, and resuming restarts the wait.
 * Upgrade raises the level and saves it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Powerup : MonoBehaviour
{
    public const int MAX_LEVEL = 5;
    private const string _LEVEL_SUFFIX = "Level";

    #region Properties
    public PowerupTypes powerupType { get { return _powerupType; } }

    public bool isActive { get { return _isActive; } }

    public int level { get { return _level; } }

    /// <summary>
    /// Indexed by level, so the list needs at least level + 1 entries; level 5 needs 6.
    /// </summary>
    public float duration { get { return _durationLevels[_level]; } }
    #endregion

    private PowerupTypes _powerupType;
    private int _level;
    private List<float> _durationLevels;
    
    private bool _isActive;
    private bool _isPaused;
    private InfiniteRunner.Game.CoroutineData _coroutineData;

    public void Init(PowerupTypes powerupTypeIn, List<float> durationLevelsIn)
    {
        _powerupType = powerupTypeIn;
        _durationLevels = durationLevelsIn;
        // The key is the enum name plus the suffix; for example PowerupTypes.Shield reads
        // "ShieldLevel".
        _level = PlayerPrefs.GetInt(_powerupType + _LEVEL_SUFFIX, 0);

        _isActive = false;
    }

    public void Activate()
    {
        if (_isActive)
        {
            // Stopping by name matches the name-based StartCoroutine, so activating again restarts
            // the timer from the full duration.
            StopCoroutine("RunPowerUp");
        }

        _isActive = true;

        _coroutineData = new InfiniteRunner.Game.CoroutineData();
        // The wait uses the manager's duration, not this class's duration property.
        _coroutineData.duration = PowerupsManager.Instance.GetPowerupDuration(_powerupType);

        StartCoroutine("RunPowerUp");

        InfiniteRunner.Game.AudioManager.instance.PlaySoundEffect(InfiniteRunner.Game.SoundEffects.PowerUpSoundEffect);
    }

    public void Deactivate()
    {
        _isActive = false;
        StopCoroutine("RunPowerUp");
    }

    public void Upgrade()
    {
        _level++;

        PlayerPrefs.SetInt(_powerupType + _LEVEL_SUFFIX, _level);
        PlayerPrefs.Save();
    }

    private IEnumerator RunPowerUp()
    {
        // startTime is recorded again on every start, including a resume after a pause.
        _coroutineData.startTime = Time.time;

        yield return new WaitForSeconds(_coroutineData.duration);

        PowerupsManager.Instance.DeactivatePowerup(_powerupType);
    }

    public void HandleGamePaused(bool paused)
    {
        if (_isActive)
        {
            if (paused)
            {
                if (!_isPaused)
                {
                    _isPaused = true;
                    StopCoroutine("RunPowerUp");
                    _coroutineData.CalculateNewDuration();
                }
            }
            else
            {
                _isPaused = false;
                StartCoroutine("RunPowerUp");
            }
        }
    }
}
