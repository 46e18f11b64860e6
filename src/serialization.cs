/*
 * A set of MonoBehaviours that react to per-frame updates and trigger events by reading and
 * writing static game state in global, SaveData and MainMenu. That state is how they talk to each
 * other. A start trigger arms the level timer, checkpoint triggers add time and points, and the
 * fan triggers record positions and a level. The tests component offers save and load buttons, and
 * it writes and reads a file that encodes each number with a random key. TimedDropper sinks its
 * object, spawns one prefab partway down and then destroys itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
[System.Serializable]
public class shadow : MonoBehaviour
{
    public shadow()
    {
    }
    /// <summary>
    /// The option flag is read again every frame, so a change to SaveData.optionsBoolean[1] takes
    /// effect at once. The element is untyped, so ToBool is needed to turn it into a bool.
    /// </summary>
    public virtual  void Update()
    {
        if (RuntimeServices.ToBool(SaveData.optionsBoolean[1]))
        {
            GetComponent<Light>().shadows = LightShadows.Hard;
        }
        else
        {
            GetComponent<Light>().shadows = LightShadows.None;
        }
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class startTrigger : MonoBehaviour
{
    public  int points;
    public  int time;
    public startTrigger()
    {
    }
    /// <summary>
    /// There is no tag check, so the first collider of any kind to leave starts the timer. The
    /// component then destroys its own object, so this happens only once.
    /// </summary>
    public virtual  void OnTriggerExit( Collider other)
    {
        global.points = points;
        // In MainMenu.tren mode the timer is fixed at 100. The on-screen guiTextTimeInt still
        // shows the inspector value of time.
        if (!MainMenu.tren)
        {
            global.time = time;
        }
        else
        {
            global.time = 100;
        }
        global.activ = true;
        globalCamera.activate = true;
        global.guiTextInfText = "таймер активирован";
        global.guiTextInfColor = new Color( 1,  1,  1,  1);
        global.guiTextInfA = 1;
        global.guiTextInfPosition = 0;
        global.guiTextTimeInt = time;
        global.guiTextTimeA = 1;
        global.guiTextTimePosition = 0;
        // Passing a distance of more than 50 records the same progress flag in two places: a
        // PlayerPrefs key and SaveData.progress[2].
        if (global.distance>50)
        {
            PlayerPrefs.SetInt("dos2",1);
            SaveData.progress[2] = 1;
        }
        UnityEngine.Object.Destroy(gameObject);
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class tests : MonoBehaviour
{
    public string line1;
    public string line2;
    static public string playerName=  "samplehero" ;
    static public string playerDataName=  "data.dob" ;
    static public string playerDataPath;
    /// <summary>
    /// Results and Values are static, so their contents outlive any single instance. Each call to
    /// Start appends four more elements to Values.
    /// </summary>
    static public UnityScript.Lang.Array Results=  new UnityScript.Lang.Array() ;
    static public UnityScript.Lang.Array Values=  new UnityScript.Lang.Array() ;
    public tests()
    {
        line1 =  string.Empty ;
        line2 =  string.Empty ;
    }
    public virtual  void Start()
    {
        Values.Add(7);
        print("" + RuntimeServices.op_Addition(Values.length, " ") + Values[Values.length - 1]);
        Values.Add(4);
        print("" + RuntimeServices.op_Addition(Values.length, " ") + Values[Values.length - 1]);
        Values.Add(5);
        print("" + RuntimeServices.op_Addition(Values.length, " ") + Values[Values.length - 1]);
        Values.Add(8);
        // If Values was empty before Start, the four prints show "1 7", "2 4", "3 5" and "4 8 4".
        print("" + RuntimeServices.op_Addition(Values.length, " ") + Values[Values.length - 1] + " " + Values[1]);
        print(Application.dataPath);
    }
    public virtual  void Main()
    {
        Results[0] =  100 ;
    }
    public virtual  void OnGUI()
    {
        if (GUI.Button(new Rect(5,5,180,30), "Запись"))
        {
            SaveData.WriteSave();
        }
        if (GUI.Button(new Rect(5,5 + 30,180,30), "Чтение"))
        {
            // The file path is relative, so it resolves against the process working directory. If
            // the file is missing, a save is created instead of read.
            if (System.IO.File.Exists("save.dob"))
            {
                SaveData.ReadSave();
            }
            else
            {
                SaveData.CreateSave();
            }
        }
        GUI.Label(new Rect(5,5 + 60,400,100), "" + System.IO.File.Exists("save.dob"));
        GUI.Label(new Rect(5,5 + 60 + 30,400,100), "" + SaveData.version);
        // The button sits 5 pixels above the bottom edge. LoadLevel(1) loads the scene with build
        // index 1.
        if (GUI.Button(new Rect(5,Screen.height - 30 - 5,180,30), "меню"))
        {
            Application.LoadLevel(1);
        }
    }
    /// <summary>
    /// Writes 100 pairs of lines to playerDataName, replacing any earlier file. The integer
    /// overload of Random.Range excludes its maximum, so each key is between 1 and 999998. The
    /// largest stored value, 100 × 999998, still fits in an int.
    /// </summary>
    static public void WriteData()
    {
        playerDataPath = playerDataName;
        System.IO.StreamWriter writer = new System.IO.StreamWriter(playerDataPath) ;
        UnityScript.Lang.Array values = new UnityScript.Lang.Array() ;
        values[0] =  0 ;
        for (int i=0; i<100; i++)
        {
            values[i] =  i ;
            int key = UnityEngine.Random.Range(1,999999) ;
            // The stored value is i*key + key; for i = 3 and key = 1000 that is 4000, and ReadData
            // recovers 3 as (4000-1000)/1000.
            int stored = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", values[i], key), key)) ;
            // The key is written before the stored value, and ReadData reads them back in that
            // same order.
            writer.WriteLine(key);
            writer.WriteLine(stored);
        }
        writer.Flush();
        writer.Close();
    }
    /// <summary>
    /// Expects at least 200 lines. If there are fewer, ReadLine returns null and int.Parse throws.
    /// Any pair that does not decode exactly is given the value 0.
    /// </summary>
    static public void ReadData()
    {
        playerDataPath = playerDataName;
        using System.IO.StreamReader reader = System.IO.File.OpenText(playerDataPath) ;
        UnityScript.Lang.Array values = new UnityScript.Lang.Array() ;
        for (int i=0; i<100; i++)
        {
            int key = int.Parse(reader.ReadLine()) ;
            int stored = int.Parse(reader.ReadLine()) ;
            // Each pair is read back as (key, i*key + key), so (stored - key) % key is zero for pairs
            // written by WriteData; key == 0 throws DivideByZeroException here.
            int remainder = (stored - key)%key;
            // For example, key 1000 and stored 4500 give 3500 % 1000 = 500. That is not zero, so
            // the entry becomes 0.
            if (remainder != 0)
            {
                values[i] =  0 ;
            }
            else
            {
                values[i] =  (stored-key)/key ;
            }
            Debug.Log("Строка " + RuntimeServices.op_Addition(RuntimeServices.op_Addition(i, ": "), values[i]));
        }
        reader.Close();
        Debug.Log("" + "Строка 100: " + Results[0]);
    }
}
[System.Serializable]
public class timeCheck : MonoBehaviour
{
    public timeCheck()
    {
    }
    /// <summary>
    /// The points bonus uses integer division, so a numberInt of 23 adds 4. The time bonus is
    /// timeCheck + timeCheckG. After it is paid, timeCheck is reset to 0 and timeCheckG drops by
    /// one. With 7 and 5 this checkpoint adds 12, and the next one adds its own timeCheck + 4.
    /// </summary>
    public virtual  void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag ==  "Player" )
        {
            if (!MainMenu.tren)
            {
                global.points +=  global.numberInt/ 5 ;
                global.time +=  global.timeCheck + global.timeCheckG ;
                global.rgTextureColor = new Color( 0.1f,  0.1f,  0.7f,  0.0f);
                global.rgTextureFloat = 0.25f;
                global.guiTextTimeInt = global.timeCheck + global.timeCheckG ;
                global.guiTextTimeA = 1;
                global.guiTextTimePosition = 0;
                global.timeCheck =  0 ;
                global.timeCheckG-- ;
            }
            // The count is kept in training mode as well. The element is untyped, so the addition
            // goes through the runtime operator call.
            SaveData.statistics[5] = RuntimeServices.InvokeBinaryOperator("op_Addition", SaveData.statistics[5], 1);
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class timeCheckSp : MonoBehaviour
{
    public  int time;
    public  int point;
    public timeCheckSp()
    {
    }
    /// <summary>
    /// Unlike timeCheck, any collider triggers this, and MainMenu.tren is ignored.
    /// </summary>
    public virtual  void OnTriggerEnter(Collider other)
    {
        global.points += point;
        global.time += time;
        global.rgTextureColor = new Color( 0.1f,  0.1f,  0.7f,  0.0f);
        global.rgTextureFloat = 0.25f;
        global.guiTextTimeInt = time;
        global.guiTextTimeA = 1;
        global.guiTextTimePosition = 0;
        UnityEngine.Object.Destroy(gameObject);
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class ControllerPositionTracker : MonoBehaviour
{
    public ControllerPositionTracker()
    {
    }
    public virtual  void Update()
    {
        // Copies this object's world position into global every frame.
        global.nevControllerUp = transform.position;
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class ventilyator : MonoBehaviour
{
    public string triggerTag;
    public ventilyator()
    {
        triggerTag = "Player";
    }
    public virtual  void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == triggerTag)
        {
            global.ventilyatorPosition = transform.position;
        }
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class ventilyator1 : MonoBehaviour
{
    public string triggerTag;
    public  int Level;
    public ventilyator1()
    {
        triggerTag = "Player";
    }
    /// <summary>
    /// Level is applied only while bonusTrop is false, but the position is always recorded. The
    /// exit handler sets ventilyator back to 0 whatever bonusTrop is.
    /// </summary>
    public virtual  void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == triggerTag)
        {
            if (!global.bonusTrop)
            {
                global.ventilyator = Level;
            }
            global.ventilyatorPosition1 = transform.position;
        }
    }
    public virtual  void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == triggerTag)
        {
            global.ventilyator =  0 ;
        }
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class ventilyatorParticle : MonoBehaviour
{
    public ventilyatorParticle()
    {
    }
    /// <summary>
    /// While bonusTrop is set, the particle start size is 0, which stops new particles from
    /// showing.
    /// </summary>
    public virtual  void Update()
    {
        if (global.bonusTrop)
        {
            gameObject.GetComponent<ParticleSystem>().startSize = 0;
        }
        else
        {
            gameObject.GetComponent<ParticleSystem>().startSize = 6;
        }
    }
    public virtual  void Main()
    {
    }
}
[System.Serializable]
public class TimedDropper : MonoBehaviour
{
    public  int time;
    public  bool SpawnAllowed;
    public  bool CanStep;
    public TimedDropper()
    {
        // Start overrides time to 5 as soon as the object becomes active.
        time = 10;
        SpawnAllowed = true;
        CanStep = true;
    }
    public virtual  void Start()
    {
        time = 5;
        SpawnAllowed = true;
    }
    /// <summary>
    /// Descend clears CanStep before its first yield, and StartCoroutine runs it up to that yield
    /// at once. So only one step is ever running. Each step lowers the object by 0.1 and reduces
    /// time by one, about one second apart. Starting from 5, time reaches 2 after three steps,
    /// which spawns the prefab, and 0 after five steps, which destroys the object. That is roughly
    /// four seconds after Start.
    /// </summary>
    public virtual  void Update()
    {
        if (CanStep)
        {
            StartCoroutine_Auto(Descend());
        }
        if (time == 2 && SpawnAllowed)
        {
            UnityEngine.Object.Instantiate(Resources.Load("wwa") ,  new Vector3( 0,  10,  -2) ,  new Quaternion( 0,  0.7f,  0,  0.7f));
            // time stays at 2 for about a second's worth of frames. Clearing this flag keeps the
            // prefab from being spawned on every one of those frames.
            SpawnAllowed = false;
        }
        if (time == 0)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }
    public virtual  IEnumerator Descend()
    {
        CanStep = false;
        Vector3 position = transform.localPosition;
        position.y -= 0.1f;
        transform.localPosition = position;
        time--;
        // CanStep is set back to true only after the wait, so Update cannot start the next step
        // before then.
        yield return new WaitForSeconds(1);
        CanStep = true;
    }
    public virtual  void Main()
    {
    }
}
