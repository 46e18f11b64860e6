/*
 * Works as a checkpoint: on the player's first entry it saves the respawn pose and advances the
 * checkpoint counter. Outside MainMenu.tren it also scores points and adds time from the timer,
 * then resets the timer. A later entry while the player's segment is over one ahead shows a red
 * message and resets the segment.
 */
using UnityEngine;

[System.Serializable]
public class pointAndTime : MonoBehaviour {
    private bool firstEntry;
    public int points;
    public int time;
    public int namber;
    public int namberSegmentPlayer;
    public pointAndTime() { firstEntry = true; }
    /// <summary>
    /// The segment is captured at Start, so later changes to global.namberSegment don't affect this
    /// checkpoint.
    /// </summary>
    public virtual void Start() { namberSegmentPlayer = global.namberSegment; }
    public virtual void OnTriggerEnter(Collider other) {
        if (other.gameObject.tag == "Player") {
            // firstEntry is cleared after the first pass, so points, time and the respawn point are
            // awarded only once per checkpoint.
            if (firstEntry) {
                global.namberSegmentPlayer = namberSegmentPlayer;
                namber = global.numberInt;
                global.positionRespBoolaen = true;
                global.positionResp = transform.position;
                global.rotationResp = transform.rotation;
                if (!MainMenu.tren) {
                    // Integer division, e.g. points 100, numberInt 60, timerInt 50, time 25:
                    // 100*(1+1) - 25/25 = 199.
                    global.points += points * (1 + global.numberInt / 50) - (global.timerInt - time) / 25;
                    if (global.timerInt < time + 2) MainMenu.pointsB1 += 2;
                    global.timeCheck += time + 2 - (SaveData.optionsInt[1] - 4) + (global.timerInt - time) / 3;
                    global.timerInt = 0;
                }
                global.numberInt++;
                global.GUIinfC++;
                global.positionRespBoolaen = false;
                firstEntry = false;
            }
            if (global.namberSegmentPlayer > namberSegmentPlayer + 1) {
                global.namberSegmentPlayer = namberSegmentPlayer;
                global.guiTextInfText = "развернись";
                global.guiTextInfColor = new Color(0.7f, 0.1f, 0.1f, 1);
                global.guiTextInfA = 1;
                global.guiTextInfPosition = 0;
                namber = global.numberInt;
            }
        }
    }
}
