/*
 * Shows a courage score as one of five marker pairs on a group that Awake lifts 100 units above
 * its scene position. Awake finds the markers and two anchor transforms by scene path, then raises
 * the group. CourageShow, run as a coroutine, lowers the group, snaps the pair for the score's
 * band to the anchors' heights, waits four seconds and raises it again. The courageIsPlaying flag,
 * shared by the component and every running enumerator, makes a call that arrives during a show
 * end at once. CourageShowGUI lowers the group and moves the band's pair the same way, without
 * wait, raise or flag.
 */
using System;
using UnityEngine;

[System.Serializable]
public class CourageScript : MonoBehaviour
{
    /// <summary>
    /// Awake fills this by index, with 0 for the highest courage band and 4 for the lowest, so the
    /// array must hold at least five elements or Awake throws.
    /// </summary>
    public Transform[] courageGui;

    /// <summary>
    /// Paired by index with courageGui; a show moves the entry with the same index as the chosen
    /// courageGui entry, but to courageMultiPozicija's height.
    /// </summary>
    public Transform[] courageGuiMulti;

    /// <summary>
    /// Only its y is read: it gives the height a chosen courageGui entry is moved to.
    /// </summary>
    private Transform couragePozicija;

    private Transform courageMultiPozicija;

    /// <summary>
    /// Public, but Awake overwrites it with this object's own transform, so after Awake the raise
    /// and lower steps move this script's object unless something reassigns the field.
    /// </summary>
    public Transform courageGrupa;

    public Transform courageGui2012;

    /// <summary>
    /// True from the moment a CourageShow enumerator lowers the group until it raises it four
    /// seconds later; Awake clears it.
    /// </summary>
    public bool courageIsPlaying;

    public CourageScript()
    {
    }

    public virtual void Awake()
    {
        courageIsPlaying = false;
        courageGrupa = transform;
        // GameObject.Find returns null for a missing path, and the GetComponent call on that null
        // then throws, so these scene paths must match the hierarchy exactly.
        courageGui[0] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Courage1").GetComponent(typeof(Transform));
        courageGui[1] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Courage1.1").GetComponent(typeof(Transform));
        courageGui[2] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Courage1.2").GetComponent(typeof(Transform));
        courageGui[3] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Courage1.3").GetComponent(typeof(Transform));
        courageGui[4] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Courage1.4").GetComponent(typeof(Transform));
        courageGui2012 = (Transform)GameObject.Find("Courage/GUI COURAGE 2012").GetComponent(typeof(Transform));
        couragePozicija = (Transform)GameObject.Find("Courage/CouragePozicija").GetComponent(typeof(Transform));
        courageGuiMulti[0] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Reserve1").GetComponent(typeof(Transform));
        courageGuiMulti[1] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Reserve1.1").GetComponent(typeof(Transform));
        courageGuiMulti[2] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Reserve1.2").GetComponent(typeof(Transform));
        courageGuiMulti[3] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Reserve1.3").GetComponent(typeof(Transform));
        courageGuiMulti[4] = (Transform)GameObject.Find("Courage/GUI COURAGE 2012/Reserve1.4").GetComponent(typeof(Transform));
        courageMultiPozicija = (Transform)GameObject.Find("Courage/ReservePozicija").GetComponent(typeof(Transform));
        // Starting the group 100 units up keeps it out of place until a show lowers it by the same
        // 100; each coroutine show pairs one lowering with one raising, so the group ends back at
        // this height.
        float raisedY = courageGrupa.transform.position.y + 100;
        Vector3 position = courageGrupa.transform.position;
        position.y = raisedY;
        courageGrupa.transform.position = position;
    }

    /// <summary>
    /// Meant for StartCoroutine: each call builds a new enumerator with its own state, so two calls
    /// give two independent runs that only the shared courageIsPlaying flag keeps apart.
    /// </summary>
    public virtual System.Collections.IEnumerator CourageShow(float curCourage)
    {
        return new CourageScript.CourageShowGenerator(curCourage, this).GetEnumerator();
    }

    /// <summary>
    /// Same band choice as CourageShow, but immediate: it lowers the group by 100 and leaves it
    /// down, plays or stops no animation, and neither reads nor sets courageIsPlaying.
    /// </summary>
    public virtual void CourageShowGUI(int curCourage)
    {
        float loweredY = courageGrupa.transform.position.y - 100;
        Vector3 position = courageGrupa.transform.position;
        position.y = loweredY;
        courageGrupa.transform.position = position;
        // Bands by upper bound: below 50 picks index 4, below 80 index 3, below 90 index 2, below
        // 100 index 1, and 100 or more index 0. For example, 85 fails the first two tests and
        // moves entry 2.
        if (curCourage < 50)
        {
            // Only y changes; each marker keeps its own x and z, so the anchors set the height
            // alone.
            float gui4TargetY = couragePozicija.position.y;
            Vector3 gui4Position = courageGui[4].position;
            gui4Position.y = gui4TargetY;
            courageGui[4].position = gui4Position;
            float guiMulti4TargetY = courageMultiPozicija.position.y;
            Vector3 guiMulti4Position = courageGuiMulti[4].position;
            guiMulti4Position.y = guiMulti4TargetY;
            courageGuiMulti[4].position = guiMulti4Position;
        }
        else
        {
            if (curCourage < 80)
            {
                float gui3TargetY = couragePozicija.position.y;
                Vector3 gui3Position = courageGui[3].position;
                gui3Position.y = gui3TargetY;
                courageGui[3].position = gui3Position;
                float guiMulti3TargetY = courageMultiPozicija.position.y;
                Vector3 guiMulti3Position = courageGuiMulti[3].position;
                guiMulti3Position.y = guiMulti3TargetY;
                courageGuiMulti[3].position = guiMulti3Position;
            }
            else
            {
                if (curCourage < 90)
                {
                    float gui2TargetY = couragePozicija.position.y;
                    Vector3 gui2Position = courageGui[2].position;
                    gui2Position.y = gui2TargetY;
                    courageGui[2].position = gui2Position;
                    float guiMulti2TargetY = courageMultiPozicija.position.y;
                    Vector3 guiMulti2Position = courageGuiMulti[2].position;
                    guiMulti2Position.y = guiMulti2TargetY;
                    courageGuiMulti[2].position = guiMulti2Position;
                }
                else
                {
                    if (curCourage < 100)
                    {
                        float gui1TargetY = couragePozicija.position.y;
                        Vector3 gui1Position = courageGui[1].position;
                        gui1Position.y = gui1TargetY;
                        courageGui[1].position = gui1Position;
                        float guiMulti1TargetY = courageMultiPozicija.position.y;
                        Vector3 guiMulti1Position = courageGuiMulti[1].position;
                        guiMulti1Position.y = guiMulti1TargetY;
                        courageGuiMulti[1].position = guiMulti1Position;
                    }
                    else
                    {
                        float gui0TargetY = couragePozicija.position.y;
                        Vector3 gui0Position = courageGui[0].position;
                        gui0Position.y = gui0TargetY;
                        courageGui[0].position = gui0Position;
                        float guiMulti0TargetY = courageMultiPozicija.position.y;
                        Vector3 guiMulti0Position = courageGuiMulti[0].position;
                        guiMulti0Position.y = guiMulti0TargetY;
                        courageGuiMulti[0].position = guiMulti0Position;
                    }
                }
            }
        }
    }

    public virtual void Main()
    {
    }

    /// <summary>
    /// Holds the arguments of one CourageShow call and hands them to the enumerator that does the
    /// work.
    /// </summary>
    [System.Serializable]
    internal sealed class CourageShowGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal float courage;
        internal CourageScript owner;
        public CourageShowGenerator(float curCourage, CourageScript courageScript)
        {
            courage = curCourage;
            owner = courageScript;
        }

        /// <summary>
        /// A new enumerator per call lets the generator run more than once; each run starts from
        /// state 0 with the same courage value.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new CourageScript.CourageShowGenerator.CourageShowEnumerator(courage, owner);
        }

        [System.Serializable]
        internal sealed class CourageShowEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// These fields keep values between MoveNext calls, because one run is split across a
            /// yield; each band and each raise step has its own set.
            /// </summary>
            internal float loweredY;
            internal Vector3 loweredPosition;
            internal float gui4TargetY;
            internal Vector3 gui4Position;
            internal float guiMulti4TargetY;
            internal Vector3 guiMulti4Position;
            internal float raisedY1;
            internal Vector3 raisedPosition1;
            internal float gui3TargetY;
            internal Vector3 gui3Position;
            internal float guiMulti3TargetY;
            internal Vector3 guiMulti3Position;
            internal float raisedY2;
            internal Vector3 raisedPosition2;
            internal float gui2TargetY;
            internal Vector3 gui2Position;
            internal float guiMulti2TargetY;
            internal Vector3 guiMulti2Position;
            internal float raisedY3;
            internal Vector3 raisedPosition3;
            internal float gui1TargetY;
            internal Vector3 gui1Position;
            internal float guiMulti1TargetY;
            internal Vector3 guiMulti1Position;
            internal float raisedY4;
            internal Vector3 raisedPosition4;
            internal float gui0TargetY;
            internal Vector3 gui0Position;
            internal float guiMulti0TargetY;
            internal Vector3 guiMulti0Position;
            internal float raisedY5;
            internal Vector3 raisedPosition5;
            internal float courage;
            internal CourageScript owner;
            public CourageShowEnumerator(float curCourage, CourageScript courageScript)
            {
                courage = curCourage;
                owner = courageScript;
            }

            /// <summary>
            /// State 0 is the first step: it picks a band and yields a four-second wait, with
            /// follow-up states 2 to 6 standing for bands index 4 down to index 0. Each follow-up
            /// state raises the group, clears courageIsPlaying and ends. State 1 means finished.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;

                    case 2:
                        // Only the lowest band starts CourageAnim1, so only its follow-up state
                        // stops it before the raise.
                        owner.courageGui2012.animation.Stop("CourageAnim1");
                        raisedY1 = owner.courageGrupa.transform.position.y + 100;
                        raisedPosition1 = owner.courageGrupa.transform.position;
                        raisedPosition1.y = raisedY1;
                        owner.courageGrupa.transform.position = raisedPosition1;
                        owner.courageIsPlaying = false;
                        break;

                    case 3:
                        // States 3 to 6 match state 2 except that they leave the animation alone.
                        raisedY2 = owner.courageGrupa.transform.position.y + 100;
                        raisedPosition2 = owner.courageGrupa.transform.position;
                        raisedPosition2.y = raisedY2;
                        owner.courageGrupa.transform.position = raisedPosition2;
                        owner.courageIsPlaying = false;
                        break;

                    case 4:
                        raisedY3 = owner.courageGrupa.transform.position.y + 100;
                        raisedPosition3 = owner.courageGrupa.transform.position;
                        raisedPosition3.y = raisedY3;
                        owner.courageGrupa.transform.position = raisedPosition3;
                        owner.courageIsPlaying = false;
                        break;

                    case 5:
                        raisedY4 = owner.courageGrupa.transform.position.y + 100;
                        raisedPosition4 = owner.courageGrupa.transform.position;
                        raisedPosition4.y = raisedY4;
                        owner.courageGrupa.transform.position = raisedPosition4;
                        owner.courageIsPlaying = false;
                        break;

                    case 6:
                        raisedY5 = owner.courageGrupa.transform.position.y + 100;
                        raisedPosition5 = owner.courageGrupa.transform.position;
                        raisedPosition5.y = raisedY5;
                        owner.courageGrupa.transform.position = raisedPosition5;
                        owner.courageIsPlaying = false;
                        break;

                    default:
                        // A show is already running: breaking here goes straight to
                        // YieldDefault(1), so this run ends at once without touching the group or
                        // markers, and the running show keeps the flag.
                        if (owner.courageIsPlaying)
                            break;
                        // The flag is set before any wait, so a CourageShow started later in the
                        // same frame already finds it true.
                        owner.courageIsPlaying = true;
                        loweredY = owner.courageGrupa.transform.position.y - 100;
                        loweredPosition = owner.courageGrupa.transform.position;
                        loweredPosition.y = loweredY;
                        owner.courageGrupa.transform.position = loweredPosition;
                        if (courage < 50)
                        {
                            gui4TargetY = owner.couragePozicija.position.y;
                            gui4Position = owner.courageGui[4].position;
                            gui4Position.y = gui4TargetY;
                            owner.courageGui[4].position = gui4Position;
                            guiMulti4TargetY = owner.courageMultiPozicija.position.y;
                            guiMulti4Position = owner.courageGuiMulti[4].position;
                            guiMulti4Position.y = guiMulti4TargetY;
                            owner.courageGuiMulti[4].position = guiMulti4Position;
                            owner.courageGui2012.animation.Play("CourageAnim1");
                            // Yield stores the next state and hands the WaitForSeconds to the
                            // coroutine runner, which calls MoveNext again after four seconds of
                            // scaled time.
                            return Yield(2, new WaitForSeconds(4));
                        }
                        // The checks run in rising order, so each test only sees values at or
                        // above the earlier bound: 60 fails below 50, passes below 80 and picks
                        // index 3.
                        if (courage < 80)
                        {
                            gui3TargetY = owner.couragePozicija.position.y;
                            gui3Position = owner.courageGui[3].position;
                            gui3Position.y = gui3TargetY;
                            owner.courageGui[3].position = gui3Position;
                            guiMulti3TargetY = owner.courageMultiPozicija.position.y;
                            guiMulti3Position = owner.courageGuiMulti[3].position;
                            guiMulti3Position.y = guiMulti3TargetY;
                            owner.courageGuiMulti[3].position = guiMulti3Position;
                            return Yield(3, new WaitForSeconds(4));
                        }
                        if (courage < 90)
                        {
                            gui2TargetY = owner.couragePozicija.position.y;
                            gui2Position = owner.courageGui[2].position;
                            gui2Position.y = gui2TargetY;
                            owner.courageGui[2].position = gui2Position;
                            guiMulti2TargetY = owner.courageMultiPozicija.position.y;
                            guiMulti2Position = owner.courageGuiMulti[2].position;
                            guiMulti2Position.y = guiMulti2TargetY;
                            owner.courageGuiMulti[2].position = guiMulti2Position;
                            return Yield(4, new WaitForSeconds(4));
                        }
                        if (courage < 100)
                        {
                            gui1TargetY = owner.couragePozicija.position.y;
                            gui1Position = owner.courageGui[1].position;
                            gui1Position.y = gui1TargetY;
                            owner.courageGui[1].position = gui1Position;
                            guiMulti1TargetY = owner.courageMultiPozicija.position.y;
                            guiMulti1Position = owner.courageGuiMulti[1].position;
                            guiMulti1Position.y = guiMulti1TargetY;
                            owner.courageGuiMulti[1].position = guiMulti1Position;
                            return Yield(5, new WaitForSeconds(4));
                        }
                        // Reached for 100 and above, and also for NaN, since every less-than test
                        // is false for NaN.
                        gui0TargetY = owner.couragePozicija.position.y;
                        gui0Position = owner.courageGui[0].position;
                        gui0Position.y = gui0TargetY;
                        owner.courageGui[0].position = gui0Position;
                        guiMulti0TargetY = owner.courageMultiPozicija.position.y;
                        guiMulti0Position = owner.courageGuiMulti[0].position;
                        guiMulti0Position.y = guiMulti0TargetY;
                        owner.courageGuiMulti[0].position = guiMulti0Position;
                        return Yield(6, new WaitForSeconds(4));
                }
                // Every follow-up state and the already-playing case end here; state 1 makes later
                // MoveNext calls return false.
                YieldDefault(1);
                return false;
            }
        }
    }
}
