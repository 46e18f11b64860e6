/*
 * Drives camera audio and shake each frame: it sets the volume from saved options or a pause
 * level, publishes the transform into static fields, offsets the local position by shared shake
 * values, and, while activate is set, plays random clips from sound one at a time, guarded by the
 * playtime flag that playsound sets and clears.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

[System.Serializable]
public class globalCamera : MonoBehaviour
{
    [System.NonSerialized]
    public static object positionZ;
    [System.NonSerialized]
    public static object rotation;
    [System.NonSerialized]
    public static bool activate;
    public AudioSource audio_Source;
    bool playtime;
    public int SoundIndex;
    public AudioClip SoundClip0;
    public AudioClip SoundClip1;
    public AudioClip SoundClip2;
    public AudioClip SoundClip3;
    public AudioClip SoundClip4;
    public AudioClip SoundClip5;
    public AudioClip SoundClip6;
    public AudioClip SoundClip7;
    public AudioClip SoundClip8;
    public AudioClip SoundClip9;
    public AudioClip SoundClip10;
    public AudioClip SoundClip11;
    public AudioClip SoundClip12;
    public AudioClip SoundClip13;
    public Array sound;
    public globalCamera()
    {
        this.sound = new Array();
    }

    static globalCamera()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!@global.pause)
            this.audio.volume = (float)SaveData.options[1];
        else
            this.audio.volume = 2F / 4;
        // Holds the whole position as a boxed Vector3, not only its z value.
        globalCamera.positionZ = this.transform.position;
        globalCamera.rotation = this.transform.rotation;
        if (!@global.pause)
            this.transform.localPosition = new Vector3(0, 0.85F, 0) + new Vector3(@global.ShakeOffsetA / 400, @global.ShakeOffsetB / 400, 0);
        if (@global.pause)
            this.transform.localPosition = new Vector3(0, 0.85F, 0);
        // The integer overload of Random.Range excludes its upper bound, so with fourteen clips
        // the index runs from 0 to 13.
        this.SoundIndex = Random.Range(0, this.sound.length);
        if (globalCamera.activate && !this.playtime && this.audio_Source && (UnityEngine.Object)this.sound[this.SoundIndex])
        {
            StartCoroutine(this.playsound(this.audio_Source, (AudioClip)this.sound[this.SoundIndex]));
        }
    }

    public virtual IEnumerator playsound(AudioSource auds, AudioClip sound)
    {
        // Set before the wait so that later Update calls skip starting another clip while this one
        // plays.
        this.playtime = true;
        auds.clip = sound;
        auds.Play();
        // The extra 0.01 seconds keeps the flag set until the clip has finished.
        yield return new WaitForSeconds(sound.length + 0.01F);
        this.playtime = false;
    }

    public virtual void Main()
    {
        this.sound[0] = this.SoundClip0;
        this.sound[1] = this.SoundClip1;
        this.sound[2] = this.SoundClip2;
        this.sound[3] = this.SoundClip3;
        this.sound[4] = this.SoundClip4;
        this.sound[5] = this.SoundClip5;
        this.sound[6] = this.SoundClip6;
        this.sound[7] = this.SoundClip7;
        this.sound[8] = this.SoundClip8;
        this.sound[9] = this.SoundClip9;
        this.sound[10] = this.SoundClip10;
        this.sound[11] = this.SoundClip11;
        this.sound[12] = this.SoundClip12;
        this.sound[13] = this.SoundClip13;
    }
}
