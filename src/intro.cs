/*
 * Runs the intro screen: a once-per-second Timer coroutine counts startTimer up, and the logo
 * shows for the first three counts before the camera jumps to z 20.5. Once loading is set, by
 * time, position or a space-key skip, the save file is read or created once and level 1 is loaded.
 */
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
        this.startBoolaen = true;
        this.read = true;
    }

    public virtual void OnGUI()
    {
        if (!PlayerPrefs.HasKey("openInt"))
            PlayerPrefs.SetInt("openInt", 0);
        if (transform.position.z < -62)
            this.loading = true;
        // The skip prompt appears only when openInt is above zero, and openInt is set to 0 above
        // if it is missing.
        if (PlayerPrefs.GetInt("openInt") > 0)
        {
            GUI.Label(new Rect(5, 5, 300, 30), "нажмите (space), чтобы пропустить", style);
            if (Input.GetKey("space"))
            {
                this.loading = true;
            }
        }

        // OnGUI can run several times per frame, and startBoolaen stays false during the
        // one-second wait, so only one Timer runs at a time.
        if (this.startBoolaen)
        {
            StartCoroutine(this.Timer());
        }

        if (this.startTimer < 3)
        {
            GUI.DrawTexture(new Rect(Screen.width / 2f - 100, Screen.height / 2f - 200, 200, 200), logo);
            GUI.Label(new Rect(Screen.width / 2f - 200, Screen.height / 2f, 400, 100), "drasalio", text);
        }
        else
        {
            Vector3 position = transform.position;
            position.z = 20.5F;
            transform.position = position;
        }

        // startTimer reaches 7 about seven seconds in, which forces loading.
        if (this.startTimer > 6)
            this.loading = true;
        if (this.loading)
        {
            GUI.DrawTexture(new Rect(Screen.width / 2f - Screen.height, 0, Screen.height * 2, Screen.height), loadingImage);
            // read stops the save from being read or created again on later OnGUI calls before the
            // level switch.
            if (this.read)
            {
                if (File.Exists("save.dob"))
                    SaveData.ReadSave();
                else
                    SaveData.CreateSave();
                this.read = false;
            }

            Application.LoadLevel(1);
        }
    }

    public virtual IEnumerator Timer()
    {
        this.startBoolaen = false;
        yield return new WaitForSeconds(1);
        this.startTimer++;
        this.startBoolaen = true;
    }

    public virtual void Main()
    {
    }
}
