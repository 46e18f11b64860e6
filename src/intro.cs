using UnityEngine;
using System.Collections;
using System.IO;
using System;

[System.Serializable]
public class intro : MonoBehaviour
{
    public Texture2D image;
    public bool startBoolaen;
    public int startTimer;
    public GUIStyle style;
    public GUIStyle text;
    public Texture2D loadingImage;
    public Texture2D logo;
    public bool loading;
    public bool read;
    public intro()
    {
        this.startBoolaen = ((bool)(true));
        this.read = ((bool)(true));
    }

    public virtual void OnGUI()
    {
        bool g = ((bool)(true));
        // "openInt" defaults to 0, and the skip hint only appears once it is above zero.
        if (!PlayerPrefs.HasKey("openInt"))
            PlayerPrefs.SetInt("openInt", 0);
        // Falling below z -62 starts loading at once.
        if ((float)transform.position.z < (-62))
            this.loading = ((bool)(true));
        if (PlayerPrefs.GetInt("openInt") > 0)
        {
            GUI.Label(new Rect(((float)(5)), ((float)(5)), ((float)(300)), ((float)(30))), "нажмите (space), чтобы пропустить", style);
            if (Input.GetKey("space"))
            {
                this.loading = ((bool)(true));
            }
        }

        // startBoolaen is false while a Timer waits, so only one one-second tick runs at a time
        // even though OnGUI repeats.
        if ((bool)this.startBoolaen == g)
        {
            StartCoroutine(this.Timer());
        }

        // The logo shows for the first three ticks, about 3 s.
        if (this.startTimer < 3)
        {
            GUI.DrawTexture(new Rect(((float)(((float)(Screen.width)) / (((float)(2)))) - 100), ((float)(((float)(Screen.height)) / (((float)(2)))) - 200), ((float)(200)), ((float)(200))), logo);
            GUI.Label(new Rect(((float)(((float)(Screen.width)) / (((float)(2)))) - 200), ((float)(((float)(Screen.height)) / (((float)(2)))) + 0), ((float)(400)), ((float)(100))), "drasalio", text);
        }
        else
        {
            float c = 20.5F;
            Vector3 d = transform.position;
            d.z = c;
            transform.position = d;
        }

        // After seven ticks loading is forced, whether or not space was pressed.
        if (this.startTimer > 6)
            this.loading = ((bool)(true));
        if ((bool)this.loading == g)
        {
            // The image is twice the screen height wide and centred: at 1920x1080, x = 960 - 1080
            // = -120 and the width is 2160.
            GUI.DrawTexture(new Rect((((float)(((float)(Screen.width)) / (((float)(2)))) - ((float)(Screen.height)))), ((float)(0)), ((float)(((int)(Screen.height)) * 2)), ((float)(Screen.height))), loadingImage);
            // read ensures the save is read or created once, although this branch repeats every
            // GUI call until the level loads.
            if ((bool)this.read)
            {
                if (File.Exists("save.dob"))
                    SaveData.ReadSave();
                else
                    SaveData.CreateSave();
                this.read = ((bool)(false));
            }

            Application.LoadLevel(1);
        }
    }

    public virtual IEnumerator Timer()
    {
        this.startBoolaen = ((bool)(false));
        yield return new WaitForSeconds(((float)(1)));
        this.startTimer++;
        this.startBoolaen = ((bool)(true));
    }

    public virtual void Main()
    {
    }
}
