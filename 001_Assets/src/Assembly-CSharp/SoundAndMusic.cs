/*
 * Plays background music from AudioClipList in response to four notifications, indexing the list
 * by an ESoundAndMusic value's integer. _Ev remembers the last requested track so on_audio_resume
 * can restart it. Volume is mirrored into SHUserInfo.NowBgMusicVolumn, which set_audio_volume
 * reads back in Awake.
 */
using System;
using UnityEngine;
using haxe.lang;
using Boo.Lang;
[Serializable]
public class SoundAndMusic : MonoBehaviour
{
	/// <summary>
	/// Current track; its integer value indexes AudioClipList, so the list order must follow the
	/// enum.
	/// </summary>
	public ESoundAndMusic _Ev;
	public AudioClip[] AudioClipList;
	public AudioSource Audios;
	public SoundAndMusic() {}

	public void Awake()    
        {
                // Registration happens in Awake, before any Start runs, and is followed by
                // applying the stored volume.
                NotificationCenter.DefaultCenter().AddObserver(this, "on_audio_resume");
                NotificationCenter.DefaultCenter().AddObserver(this, "on_audio_play");
                NotificationCenter.DefaultCenter().AddObserver(this, "on_audio_stop");
                NotificationCenter.DefaultCenter().AddObserver(this, "on_audio_volume");
                this.set_audio_volume();
    }


	public void on_audio_stop(Notification _e)    
        {
                if (Audios.isPlaying) {
                    Audios.Stop();
                }

    }


	/// <summary>
	/// Restarts the clip for _Ev only when nothing is playing; a track that is already playing is
	/// left alone.
	/// </summary>
	public void on_audio_resume(Notification _e)    
        {
                if (Audios.isPlaying) {
                    return;
                }

                Audios.clip = AudioClipList[((int)(_Ev))];
                Audios.Play();
    }


	public void on_audio_play(Notification _e)    
        {
                // Any value other than Fight is replaced by Scence_1, so only those two tracks can
                // be started here.
                _Ev = ((ESoundAndMusic)(_e.data));
                if ((_Ev != ESoundAndMusic.Fight)) {
                    _Ev = ESoundAndMusic.Scence_1;
                }

                if (Audios.isPlaying) {
                    Audios.Stop();
                }

                Audios.clip = AudioClipList[((int)(_Ev))];
                Audios.Play();
    }


	public void on_audio_volume(Notification _e)    
        {
                // The value is also stored in SHUserInfo, so later set_audio_volume calls reuse
                // it.
                float LvolTemp = global::Boo.Lang.Runtime.RuntimeServices.UnboxSingle(_e.data);
                Audios.volume = LvolTemp;
                SHUserInfo.NowBgMusicVolumn = LvolTemp;
    }


	public void set_audio_volume()    
        {
                Audios.volume = SHUserInfo.NowBgMusicVolumn;
    }


	public void Main()    
        {
    }
}
