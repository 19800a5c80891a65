using System;
using System.Collections.Generic;
using UnityEngine;
using InfiniteRunner.Player;

namespace InfiniteRunner.Game
{
	/// <summary>
	/// Plays the music, sound effects, ambience and button clicks, each through its own
	/// AudioSource (a child named after the sound), and keeps the player's music and sound
	/// settings. A setting turned off mutes its sources: what plays goes on playing unheard, so
	/// turning it on again lets it be heard where it is.
	/// </summary>
	public class AudioManager : MonoBehaviour
	{
		private const string _MUSIC_ON_SAVE_ID = "MusicOn";
		private const string _SOUND_EFFECTS_ON_SAVE_ID = "SoundEffectsOn";
		private const string _LOOP_SUFFIX = "Loop";

		public static AudioManager instance;

		/// <summary>
		/// Clips in the order of SoundEffects; a missing or empty entry leaves that sound silent.
		/// </summary>
		[SerializeField]
		private AudioClip[] _soundEffectClips;
		/// <summary>
		/// Clips in the order of BackgroundMusic (Menu, Normal, Boss, Shop).
		/// </summary>
		[SerializeField]
		private AudioClip[] _backgroundMusicClips;
		/// <summary>
		/// Clips in the order of AmbientSound.
		/// </summary>
		[SerializeField]
		private AudioClip[] _ambientSoundClips;
		[SerializeField]
		private AudioClip _uiButtonClip;

		private Dictionary<SoundEffects, AudioSource> _soundEffectSources;
		private Dictionary<BackgroundMusic, AudioSource> _backgroundMusicSources;
		private AudioSource _ambientSource;
		private AudioSource _uiButtonSource;

		private BackgroundMusic _currentMusic = BackgroundMusic.Menu;
		private bool _musicPlaying;
		private bool _musicPaused;
		private bool _ambientPlaying;

		private bool _musicOn;
		private bool _soundEffectsOn;

		private void Awake()
		{
			instance = this;

			_musicOn = PlayerPrefs.GetBool(_MUSIC_ON_SAVE_ID, true);
			_soundEffectsOn = PlayerPrefs.GetBool(_SOUND_EFFECTS_ON_SAVE_ID, true);

			_soundEffectSources = new Dictionary<SoundEffects, AudioSource>();
			foreach (SoundEffects soundEffect in Enum.GetValues(typeof(SoundEffects)))
			{
				bool loop = soundEffect.ToString().EndsWith(_LOOP_SUFFIX);
				_soundEffectSources.Add(soundEffect, _CreateSource(soundEffect.ToString(), _GetClip(_soundEffectClips, (int)soundEffect), loop));
			}

			_backgroundMusicSources = new Dictionary<BackgroundMusic, AudioSource>();
			foreach (BackgroundMusic music in Enum.GetValues(typeof(BackgroundMusic)))
			{
				if (music != BackgroundMusic.Current)
				{
					_backgroundMusicSources.Add(music, _CreateSource("Music" + music, _GetClip(_backgroundMusicClips, (int)music), true));
				}
			}

			_ambientSource = _CreateSource("Ambient", null, true);
			_uiButtonSource = _CreateSource("UIButton", _uiButtonClip, false);

			_ApplyMusicOn();
			_ApplySoundEffectsOn();
		}

		private AudioSource _CreateSource(string sourceName, AudioClip clip, bool loop)
		{
			GameObject sourceObject = new GameObject(sourceName);
			sourceObject.transform.SetParent(transform, false);
			AudioSource source = sourceObject.AddComponent<AudioSource>();
			source.playOnAwake = false;
			source.clip = clip;
			source.loop = loop;
			return source;
		}

		private AudioClip _GetClip(AudioClip[] clips, int index)
		{
			return clips != null && index < clips.Length ? clips[index] : null;
		}

		#region Sound effects

		/// <summary>
		/// A looping effect starts over; any other plays once over what is playing.
		/// </summary>
		public void PlaySoundEffect(SoundEffects soundEffect)
		{
			AudioSource source = _soundEffectSources[soundEffect];
			if (source.loop)
			{
				source.Play();
			}
			else
			{
				source.PlayOneShot(source.clip);
			}
		}

		public void StopSoundEffect(SoundEffects soundEffect)
		{
			_soundEffectSources[soundEffect].Stop();
		}

		/// <summary>
		/// Holds every sound effect where it is while the game is paused, and lets them go on.
		/// </summary>
		public void PauseSoundEffect(bool pause)
		{
			foreach (AudioSource source in _soundEffectSources.Values)
			{
				if (pause)
				{
					source.Pause();
				}
				else
				{
					source.UnPause();
				}
			}
		}

		public void PlayUIButtonSoundEffect()
		{
			_uiButtonSource.PlayOneShot(_uiButtonClip);
		}

		/// <summary>
		/// Jump, land and strafe come from the CharacterAudioManager of the spawned character, if
		/// it has one; they are not played while sound effects are off.
		/// </summary>
		public void PlayPlayerSound(PlayerSound playerSound)
		{
			if (!_soundEffectsOn)
			{
				return;
			}

			CharacterAudioManager characterAudioManager = PlayerController.instance.GetComponentInChildren<CharacterAudioManager>();
			if (characterAudioManager != null)
			{
				// CharacterAudioManager names its sounds "jump", "land" and "strafe".
				characterAudioManager.PlaySound(playerSound.ToString().ToLowerInvariant());
			}
		}

		#endregion

		#region Music and ambience

		/// <summary>
		/// play: switches to the given track (started from the beginning) unless it is the one
		/// chosen already, which plays on or resumes; Current resumes the chosen track.
		/// Not play: pauses the chosen track for Current, and stops it for any other value.
		/// </summary>
		public void PlayBackgroundMusic(bool play, BackgroundMusic music)
		{
			if (play)
			{
				if (music != BackgroundMusic.Current && music != _currentMusic)
				{
					_backgroundMusicSources[_currentMusic].Stop();
					_currentMusic = music;
					_musicPlaying = false;
					_musicPaused = false;
				}

				AudioSource source = _backgroundMusicSources[_currentMusic];
				if (_musicPaused)
				{
					source.UnPause();
				}
				else if (!_musicPlaying)
				{
					source.Play();
				}

				_musicPlaying = true;
				_musicPaused = false;
			}
			else
			{
				AudioSource source = _backgroundMusicSources[_currentMusic];
				if (music == BackgroundMusic.Current)
				{
					if (_musicPlaying)
					{
						source.Pause();
						_musicPaused = true;
					}
				}
				else
				{
					source.Stop();
					_musicPaused = false;
				}

				_musicPlaying = false;
			}
		}

		/// <summary>
		/// Starts (if not playing) or stops the ambience chosen by SwitchAmbientSound; none is
		/// chosen at first.
		/// </summary>
		public void PlayAmbientSounds(bool play)
		{
			if (play)
			{
				if (!_ambientPlaying)
				{
					_ambientSource.Play();
				}
			}
			else
			{
				_ambientSource.Stop();
			}

			_ambientPlaying = play;
		}

		/// <summary>
		/// Chooses the ambience; a playing ambience changes over at once.
		/// </summary>
		public void SwitchAmbientSound(AmbientSound ambientSound)
		{
			_ambientSource.clip = _GetClip(_ambientSoundClips, (int)ambientSound);
			if (_ambientPlaying)
			{
				_ambientSource.Play();
			}
		}

		#endregion

		#region Settings

		/// <summary>
		/// Turns the music on or off and saves the choice.
		/// </summary>
		public void ToggleMusic(bool on)
		{
			_musicOn = on;
			PlayerPrefs.SetBool(_MUSIC_ON_SAVE_ID, _musicOn);
			PlayerPrefs.Save();
			_ApplyMusicOn();
		}

		/// <summary>
		/// Turns the sound effects (with the ambience and button clicks) on or off and saves the
		/// choice.
		/// </summary>
		public void ToggleSoundEffects(bool on)
		{
			_soundEffectsOn = on;
			PlayerPrefs.SetBool(_SOUND_EFFECTS_ON_SAVE_ID, _soundEffectsOn);
			PlayerPrefs.Save();
			_ApplySoundEffectsOn();
		}

		private void _ApplyMusicOn()
		{
			foreach (AudioSource source in _backgroundMusicSources.Values)
			{
				source.mute = !_musicOn;
			}
		}

		private void _ApplySoundEffectsOn()
		{
			foreach (AudioSource source in _soundEffectSources.Values)
			{
				source.mute = !_soundEffectsOn;
			}
			_ambientSource.mute = !_soundEffectsOn;
			_uiButtonSource.mute = !_soundEffectsOn;
		}

		public bool musicOn
		{
			get { return _musicOn; }
		}

		public bool soundEffectsOn
		{
			get { return _soundEffectsOn; }
		}

		#endregion
	}
}
