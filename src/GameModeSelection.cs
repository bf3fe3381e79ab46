/*
 * Builds the level tables for three weapon groups and passes reward-video requests to the Android
 * activity. Each level entry holds a target distance, ammo, a required score, timer settings and a
 * hard-mode score. ParseLocalXML and ParseWebXML fill the static pistolLevels, rifleLevels and
 * sniperLevels arrays from XML. The web variant prefers a string saved under the PlayerPrefs key
 * "levelsxml" and falls back to the embedded internalXML. DaLiImaVideo and PrikaziRewardVideo call
 * Java methods on the current activity, while the instance methods IzAS_statusRewardVideo and
 * IzAS_OdgledaoVideo take string arguments and update imaRewardVideo, LevelManagerScript and the
 * UI. Awake copies the inspector clip into shared static state and keeps the object alive across
 * scene loads while FirstLoading is false.
 */
using UnityEngine;
using System.Xml;

/// <summary>
/// The static members need no instance, so the two parsers, DaLiImaVideo and PrikaziRewardVideo can
/// be called from anywhere. Awake, PlayBackAudio and the two IzAS_ methods need this component on a
/// live scene object, and PlayBackAudio also needs an AudioSource on that same object.
/// </summary>
public class GameModeSelection : MonoBehaviour {

    /// <summary>
    /// Starts false and changes when IzAS_statusRewardVideo runs. DaLiImaVideo returns whatever
    /// value it holds at the moment it returns, so in the editor, where no Java call is made, it
    /// reports the last status received, or false if none has arrived.
    /// </summary>
    public static bool imaRewardVideo;
    /// <summary>
    /// Cleared by every Awake of this component, so a true value set earlier is lost as soon as a
    /// new instance of this component loads.
    /// </summary>
    public static bool PassSelection;
    /// <summary>
    /// Read in Awake: while it is false, each new instance is kept across scene loads with
    /// DontDestroyOnLoad; once it is true, newly loaded instances are left to be destroyed with
    /// their scene.
    /// </summary>
    public static bool FirstLoading;
    public static bool imagesLoaded;

    public static int trackLevelAttempts;
    public static int trackButtonClicks;

    public static int mainMusicInt;
    public static bool shuffled;

    /// <summary>
    /// Clip set in the inspector and copied into the static nextButtonAudio in Awake. When several
    /// instances exist, the clip from the most recent Awake is the one PlayBackAudio plays.
    /// </summary>
    public AudioClip aclip;
    public static AudioClip nextButtonAudio;
    static AudioSource asrc;

    /// <summary>
    /// Level tables filled by ParseLocalXML or ParseWebXML. They are null until one of those runs,
    /// and each call replaces all three arrays with new ones. Index i holds the i-th matching
    /// element of that group in document order, so the element whose id reads Level1 sits at index
    /// 0.
    /// </summary>
    [HideInInspector]
    public static PrecisionLevel[] pistolLevels;
    public static PrecisionLevel[] rifleLevels;
    /// <summary>
    /// Sized 30 by both parsers, against 50 for the pistol and rifle tables, so valid sniper
    /// indices run from 0 to 29.
    /// </summary>
    public static PrecisionLevel[] sniperLevels;

    public static bool xmlParsed;

    /// <summary>
    /// Static, so a value set before a video stays set across scene loads until something assigns
    /// it again; IzAS_OdgledaoVideo reads it without changing it.
    /// </summary>
    public static bool unlockWeapon = false;

    /// <summary>
    /// Runs once for each instance as it loads. nextButtonAudio must be assigned before
    /// PlayBackAudio is used. The XML check at the end only logs and does not stop start-up.
    /// </summary>
    public void Awake()
    {
        // Copying to a static lets PlayBackAudio and any static caller reach the clip without
        // holding a reference to this instance.
        nextButtonAudio = aclip;
        // DontDestroyOnLoad acts on the whole GameObject, so the AudioSource and every other
        // component on it survive scene changes too.
        if (!FirstLoading)
            DontDestroyOnLoad(this.transform.gameObject);
        // Each new instance resets this flag, including an instance that is not kept across loads
        // because FirstLoading is already true.
        PassSelection = false;

        // internalXML is a static field, so its initializer has run before any Awake. The check
        // fires only if the embedded string is emptied. In that case ParseLocalXML, and
        // ParseWebXML when nothing is saved, would throw in LoadXml because the text has no root
        // element.
        if (internalXML == string.Empty)
            Debug.LogError("INSERT XML IN internalXML");
    }
    /// <summary>
    /// Reassigns the clip on every call, replacing any other clip set on this AudioSource in
    /// between, then starts playback from the beginning. GetComponent returns null when the object
    /// has no AudioSource, and the assignment then throws.
    /// </summary>
    public void PlayBackAudio()
    {
        GetComponent<AudioSource>().clip = nextButtonAudio;
        GetComponent<AudioSource>().Play();
    }


    /// <summary>
    /// Reads the embedded internalXML and ignores any saved copy, building fresh arrays of fixed
    /// size: 50 pistol, 50 rifle and 30 sniper entries. Fields are taken by child position, not by
    /// tag name, so each level element must list id, distance, ammo, reqScore, timer, time and
    /// hardModeScore in that order. An exception inside the loops leaves arrays that are already
    /// replaced but only partly filled.
    /// </summary>
    public static void ParseLocalXML()
    {
        XmlDocument xmlDoc = new XmlDocument();
        // XmlDocument keeps whitespace-only text out of the tree by default, because
        // PreserveWhitespace is false. The spaces between elements in internalXML therefore never
        // become child nodes, and ChildNodes.Item(1) is the distance element rather than a text
        // node.
        xmlDoc.LoadXml(internalXML);
        Debug.Log("PARSING INTERNAL XML");

        // GetElementsByTagName searches the whole document and returns matches in document order.
        // The position of an element in the text, not its id, decides which array slot it fills.
        XmlNodeList pistol = xmlDoc.GetElementsByTagName("pistolLevel");
        XmlNodeList rifle = xmlDoc.GetElementsByTagName("rifleLevel");
        XmlNodeList sniper = xmlDoc.GetElementsByTagName("sniperLevel");

        // The sizes are fixed here instead of taken from the node counts. Extra level elements are
        // ignored. With fewer, the list indexer returns null for a missing index and reading
        // ChildNodes from it throws.
        pistolLevels = new PrecisionLevel[50];
        rifleLevels = new PrecisionLevel[50];
        sniperLevels = new PrecisionLevel[30];
        // One loop fills both pistol and rifle entries, so the rifle list needs at least as many
        // elements as pistolLevels.Length. For example, with 50 pistol and 49 rifle elements, the
        // pistol entry at index 49 is written and the rifle read right after it throws.
        for (int i = 0; i < pistolLevels.Length; i++)
        {
            // Item(0) is the id element and is skipped. For the first pistolLevel in internalXML
            // this gives targetDistance 5, numberOfAmmo 10, reqScore 64, useTimer false, time 0
            // and hardModeScore 0. Writing fields through pistolLevels[i] right after the array is
            // created requires PrecisionLevel to be a value type, whose elements already exist as
            // defaults.
            pistolLevels[i].targetDistance = int.Parse(pistol[i].ChildNodes.Item(1).InnerText);
            pistolLevels[i].numberOfAmmo = int.Parse(pistol[i].ChildNodes.Item(2).InnerText);
            pistolLevels[i].reqScore = int.Parse(pistol[i].ChildNodes.Item(3).InnerText);
            // Convert.ToBoolean accepts "true" or "false" in any letter case, with surrounding
            // whitespace trimmed, and throws FormatException on anything else, such as "1" or
            // "yes".
            pistolLevels[i].useTimer = System.Convert.ToBoolean(pistol[i].ChildNodes.Item(4).InnerText);
            // int.Parse reads the element text; an empty or non-integer value throws
            // FormatException and stops the whole parse.
            pistolLevels[i].time = int.Parse(pistol[i].ChildNodes.Item(5).InnerText);
            pistolLevels[i].hardModeScore = int.Parse(pistol[i].ChildNodes.Item(6).InnerText);
            // breathMultiplier has no element in the XML and is set to 1.0 for every level built
            // here.
            pistolLevels[i].breathMultiplier = 1.0f;

            // Rifle entries use the same child positions. The first rifleLevel in internalXML
            // gives targetDistance 50, numberOfAmmo 10 and reqScore 70, with no timer.
            rifleLevels[i].targetDistance = int.Parse(rifle[i].ChildNodes.Item(1).InnerText);
            rifleLevels[i].numberOfAmmo = int.Parse(rifle[i].ChildNodes.Item(2).InnerText);
            rifleLevels[i].reqScore = int.Parse(rifle[i].ChildNodes.Item(3).InnerText);
            rifleLevels[i].useTimer = System.Convert.ToBoolean(rifle[i].ChildNodes.Item(4).InnerText);
            rifleLevels[i].time = int.Parse(rifle[i].ChildNodes.Item(5).InnerText);
            rifleLevels[i].hardModeScore = int.Parse(rifle[i].ChildNodes.Item(6).InnerText);
            rifleLevels[i].breathMultiplier = 1.0f;
        }
        // Sniper levels get their own loop because their table is shorter. internalXML holds
        // exactly 30 sniperLevel elements, matching the array size.
        for (int i = 0; i < sniperLevels.Length; i++)
        {
            sniperLevels[i].targetDistance = int.Parse(sniper[i].ChildNodes.Item(1).InnerText);
            sniperLevels[i].numberOfAmmo = int.Parse(sniper[i].ChildNodes.Item(2).InnerText);
            sniperLevels[i].reqScore = int.Parse(sniper[i].ChildNodes.Item(3).InnerText);
            sniperLevels[i].useTimer = System.Convert.ToBoolean(sniper[i].ChildNodes.Item(4).InnerText);
            sniperLevels[i].time = int.Parse(sniper[i].ChildNodes.Item(5).InnerText);
            sniperLevels[i].hardModeScore = int.Parse(sniper[i].ChildNodes.Item(6).InnerText);
            sniperLevels[i].breathMultiplier = 1.0f;
        }


    }
    /// <summary>
    /// Uses the same field mapping, sizes and failure behavior as ParseLocalXML, but picks the
    /// source text first. A non-empty string stored under the PlayerPrefs key "levelsxml" wins;
    /// otherwise internalXML is used. A saved string must therefore carry at least 50 pistolLevel,
    /// 50 rifleLevel and 30 sniperLevel elements with the same child order, or parsing throws.
    /// </summary>
    public static void ParseWebXML()
    {
        XmlDocument xmlDoc = new XmlDocument();
        // With no resolver, references in the loaded text to external resources such as a DTD are
        // not fetched while loading.
        xmlDoc.XmlResolver = null;
        // PlayerPrefs.GetString returns an empty string when the key was never saved, and that
        // selects the embedded copy. A saved empty string behaves the same way.
        if (PlayerPrefs.GetString("levelsxml") == string.Empty)
        {
            xmlDoc.LoadXml(internalXML);
            Debug.Log("PARSING INTERNAL XML");
        }
        else
        {
            // A saved string that is not well-formed XML makes LoadXml throw here. The embedded
            // copy is not tried in that case, and the three arrays keep their previous contents.
            xmlDoc.LoadXml(PlayerPrefs.GetString("levelsxml"));
            Debug.Log("PARSING WEB XML");
        }

        // Tag names are case-sensitive, so a saved string must use pistolLevel, rifleLevel and
        // sniperLevel exactly as written here.
        XmlNodeList pistol = xmlDoc.GetElementsByTagName("pistolLevel");
        XmlNodeList rifle = xmlDoc.GetElementsByTagName("rifleLevel");
        XmlNodeList sniper = xmlDoc.GetElementsByTagName("sniperLevel");

        pistolLevels = new PrecisionLevel[50];
        rifleLevels = new PrecisionLevel[50];
        sniperLevels = new PrecisionLevel[30];
        // As in ParseLocalXML, the pistol array length drives both pistol and rifle parsing in
        // this loop.
        for (int i = 0; i < pistolLevels.Length; i++)
        {
            pistolLevels[i].targetDistance = int.Parse(pistol[i].ChildNodes.Item(1).InnerText);
            pistolLevels[i].numberOfAmmo = int.Parse(pistol[i].ChildNodes.Item(2).InnerText);
            pistolLevels[i].reqScore = int.Parse(pistol[i].ChildNodes.Item(3).InnerText);
            pistolLevels[i].useTimer = System.Convert.ToBoolean(pistol[i].ChildNodes.Item(4).InnerText);
            pistolLevels[i].time = int.Parse(pistol[i].ChildNodes.Item(5).InnerText);
            pistolLevels[i].hardModeScore = int.Parse(pistol[i].ChildNodes.Item(6).InnerText);
            pistolLevels[i].breathMultiplier = 1.0f;

            rifleLevels[i].targetDistance = int.Parse(rifle[i].ChildNodes.Item(1).InnerText);
            rifleLevels[i].numberOfAmmo = int.Parse(rifle[i].ChildNodes.Item(2).InnerText);
            rifleLevels[i].reqScore = int.Parse(rifle[i].ChildNodes.Item(3).InnerText);
            rifleLevels[i].useTimer = System.Convert.ToBoolean(rifle[i].ChildNodes.Item(4).InnerText);
            rifleLevels[i].time = int.Parse(rifle[i].ChildNodes.Item(5).InnerText);
            rifleLevels[i].hardModeScore = int.Parse(rifle[i].ChildNodes.Item(6).InnerText);
            rifleLevels[i].breathMultiplier = 1.0f;
        }
        // A saved string with fewer than 30 sniperLevel elements throws here, after the pistol and
        // rifle arrays have already been fully replaced.
        for (int i = 0; i < sniperLevels.Length; i++)
        {
            sniperLevels[i].targetDistance = int.Parse(sniper[i].ChildNodes.Item(1).InnerText);
            sniperLevels[i].numberOfAmmo = int.Parse(sniper[i].ChildNodes.Item(2).InnerText);
            sniperLevels[i].reqScore = int.Parse(sniper[i].ChildNodes.Item(3).InnerText);
            sniperLevels[i].useTimer = System.Convert.ToBoolean(sniper[i].ChildNodes.Item(4).InnerText);
            sniperLevels[i].time = int.Parse(sniper[i].ChildNodes.Item(5).InnerText);
            sniperLevels[i].hardModeScore = int.Parse(sniper[i].ChildNodes.Item(6).InnerText);
            sniperLevels[i].breathMultiplier = 1.0f;
        }
    }
    /// <summary>
    /// Outside the editor, it calls the Java method ImaLiVideoReward on the current activity with
    /// one empty-string argument. It then returns imaRewardVideo as it stands when that call comes
    /// back. If IzAS_statusRewardVideo runs after this method returns, the new value shows up only
    /// on a later call or in LevelManagerScript.Instance.hasRewardVideo.
    /// </summary>
    public static bool DaLiImaVideo()
    {
        Debug.Log("DaLiImaVideo");
        // In the editor no Java call is made, so the method just logs and returns the stored flag.
        if (!Application.isEditor)
        {
            // The using blocks dispose the AndroidJavaClass and AndroidJavaObject as soon as the
            // call returns, which releases their Java-side references.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // Call finds the Java method by name and argument types at run time, so the
                    // name and the single string parameter must match a method on the activity.
                    activity.Call("ImaLiVideoReward", "");
                }
            }
        }
        Debug.Log("Bool promenljiva za video: " + imaRewardVideo);
        // In the editor this stays at its last value, false at start, unless
        // IzAS_statusRewardVideo is invoked some other way.
        return imaRewardVideo;
    }
    /// <summary>
    /// Calls the Java method ShowRewardVide0 on the current activity with an empty-string argument
    /// and returns nothing; in the editor it does nothing. Whether the video was watched is not
    /// reported here. The after-video step runs in IzAS_OdgledaoVideo, which reads unlockWeapon, so
    /// that flag must already hold the intended branch before this call.
    /// </summary>
    public static void PrikaziRewardVideo()
    {
        if (!Application.isEditor)
        {
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    // The Java method name is matched exactly as written, including its final
                    // character.
                    activity.Call("ShowRewardVide0", "");
                }
            }
        }
    }
    /// <summary>
    /// Sets imaRewardVideo and LevelManagerScript.Instance.hasRewardVideo to the same value in both
    /// branches, keeping the two in step. LevelManagerScript.Instance must be set when this runs,
    /// or the assignment throws after imaRewardVideo has already changed.
    /// </summary>
    public void IzAS_statusRewardVideo(string ima)
    {
        Debug.Log("IZ_AS_DaLiImaVideo");
        // Only the exact, case-sensitive text "ima" counts as true. "Ima", an empty string or any
        // other value takes the else branch. A null argument throws, because Equals is called on
        // it.
        if (ima.Equals("ima"))
        {
            Debug.Log("Udje li u IZ_AS_DaLiImaVideo then grana");
            imaRewardVideo = true;
            LevelManagerScript.Instance.hasRewardVideo = true;
            Debug.Log("IZ_AS_DaLiImaVideo u da grani imaVideo: " + imaRewardVideo);
        }
        else
        {
            Debug.Log("Udje li u IZ_AS_DaLiImaVideo else grana");
            imaRewardVideo = false;
            LevelManagerScript.Instance.hasRewardVideo = false;
            Debug.Log("IZ_AS_DaLiImaVideo u ne grani imaVideo: " + imaRewardVideo);
        }
    }
    /// <summary>
    /// Called by name from the host after a video is watched. The argument is not read. The
    /// unlockWeapon flag chosen before the video decides between a weapon unlock and the reward
    /// panel. UIScript.ShowVideoAd sets it and LevelManagerScript.ShowVideoAd clears it.
    /// </summary>
    public void IzAS_OdgledaoVideo(string ima)
    {
        if (unlockWeapon)
        {
            // FindObjectOfType returns an active UIScript in the loaded scenes, or null when there
            // is none, in which case the Unlock call throws.
            UIScript ui = FindObjectOfType<UIScript>();
            ui.Unlock();
        }
        else
        {
            // LevelManagerScript.Instance and its afterRewardVideo object must both be set.
            // Activating an object that is already active changes nothing.
            LevelManagerScript.Instance.afterRewardVideo.SetActive(true);
        }
        Debug.Log("IZ_AS_OdgledanVideo");
    }

    /// <summary>
    /// Embedded level data, built as one concatenated string whose spaces between pieces are
    /// dropped as whitespace when parsed. It holds 50 pistolLevel, 50 rifleLevel and 30 sniperLevel
    /// elements in that order, matching the array sizes both parsers use. Each element lists id,
    /// distance, ammo, reqScore, timer, time and hardModeScore in the order the Item(0) to Item(6)
    /// reads assume. The XML comments sit between level elements, so they never shift child
    /// indices. Changing counts or child order here means changing both parsers to match.
    /// </summary>
    private static string internalXML =
"<levels> " +
"	<!-- PISTOL LEVELS START HERE --> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level1</id> " +
" <distance>5</distance> " +
" <ammo>10</ammo> " +
" <reqScore>64</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level2</id> " +
" <distance>10</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level3</id> " +
" <distance>20</distance> " +
" <ammo>10</ammo> " +
" <reqScore>80</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level4</id> " +
" <distance>40</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level5</id> " +
" <distance>50</distance> " +
" <ammo>20</ammo> " +
" <reqScore>172</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level6</id> " +
" <distance>60</distance> " +
" <ammo>20</ammo> " +
" <reqScore>173</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level7</id> " +
" <distance>70</distance> " +
" <ammo>10</ammo> " +
" <reqScore>86</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level8</id> " +
" <distance>80</distance> " +
" <ammo>10</ammo> " +
" <reqScore>85</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level9</id> " +
" <distance>90</distance> " +
" <ammo>15</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level10</id> " +
" <distance>100</distance> " +
" <ammo>15</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level11</id> " +
" <distance>5</distance> " +
" <ammo>7</ammo> " +
" <reqScore>60</reqScore> " +
" <timer>true</timer> " +
" <time>6</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level12</id> " +
" <distance>10</distance> " +
" <ammo>7</ammo> " +
" <reqScore>62</reqScore> " +
" <timer>true</timer> " +
" <time>6</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level13</id> " +
" <distance>20</distance> " +
" <ammo>5</ammo> " +
" <reqScore>45</reqScore> " +
" <timer>true</timer> " +
" <time>5</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level14</id> " +
" <distance>40</distance> " +
" <ammo>7</ammo> " +
" <reqScore>62</reqScore> " +
" <timer>true</timer> " +
" <time>7</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level15</id> " +
" <distance>50</distance> " +
" <ammo>5</ammo> " +
" <reqScore>46</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level16</id> " +
" <distance>60</distance> " +
" <ammo>6</ammo> " +
" <reqScore>50</reqScore> " +
" <timer>true</timer> " +
" <time>4</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level17</id> " +
" <distance>70</distance> " +
" <ammo>7</ammo> " +
" <reqScore>60</reqScore> " +
" <timer>true</timer> " +
" <time>9</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level18</id> " +
" <distance>80</distance> " +
" <ammo>3</ammo> " +
" <reqScore>24</reqScore> " +
" <timer>true</timer> " +
" <time>4</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level19</id> " +
" <distance>90</distance> " +
" <ammo>6</ammo> " +
" <reqScore>54</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level20</id> " +
" <distance>100</distance> " +
" <ammo>7</ammo> " +
" <reqScore>60</reqScore> " +
" <timer>true</timer> " +
" <time>7</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level21</id> " +
" <distance>10</distance> " +
" <ammo>6</ammo> " +
" <reqScore>56</reqScore> " +
" <timer>true</timer> " +
" <time>7</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level22</id> " +
" <distance>100</distance> " +
" <ammo>5</ammo> " +
" <reqScore>45</reqScore> " +
" <timer>true</timer> " +
" <time>6</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level23</id> " +
" <distance>20</distance> " +
" <ammo>4</ammo> " +
" <reqScore>37</reqScore> " +
" <timer>true</timer> " +
" <time>5</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level24</id> " +
" <distance>80</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level25</id> " +
" <distance>30</distance> " +
" <ammo>6</ammo> " +
" <reqScore>55</reqScore> " +
" <timer>true</timer> " +
" <time>7</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level26</id> " +
" <distance>70</distance> " +
" <ammo>2</ammo> " +
" <reqScore>19</reqScore> " +
" <timer>true</timer> " +
" <time>3</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level27</id> " +
" <distance>40</distance> " +
" <ammo>5</ammo> " +
" <reqScore>47</reqScore> " +
" <timer>true</timer> " +
" <time>6</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level28</id> " +
" <distance>60</distance> " +
" <ammo>6</ammo> " +
" <reqScore>57</reqScore> " +
" <timer>true</timer> " +
" <time>7</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level29</id> " +
" <distance>50</distance> " +
" <ammo>5</ammo> " +
" <reqScore>47</reqScore> " +
" <timer>true</timer> " +
" <time>6</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level30</id> " +
" <distance>100</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level31</id> " +
" <distance>5</distance> " +
" <ammo>10</ammo> " +
" <reqScore>64</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level32</id> " +
" <distance>10</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level33</id> " +
" <distance>20</distance> " +
" <ammo>10</ammo> " +
" <reqScore>80</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level34</id> " +
" <distance>40</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level35</id> " +
" <distance>50</distance> " +
" <ammo>20</ammo> " +
" <reqScore>172</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level36</id> " +
" <distance>60</distance> " +
" <ammo>20</ammo> " +
" <reqScore>173</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level37</id> " +
" <distance>70</distance> " +
" <ammo>10</ammo> " +
" <reqScore>86</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level38</id> " +
" <distance>80</distance> " +
" <ammo>10</ammo> " +
" <reqScore>85</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level39</id> " +
" <distance>90</distance> " +
" <ammo>15</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level40</id> " +
" <distance>100</distance> " +
" <ammo>15</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level41</id> " +
" <distance>10</distance> " +
" <ammo>6</ammo> " +
" <reqScore>56</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level42</id> " +
" <distance>10</distance> " +
" <ammo>7</ammo> " +
" <reqScore>62</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
"<hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level43</id> " +
" <distance>20</distance> " +
" <ammo>4</ammo> " +
" <reqScore>37</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level44</id> " +
" <distance>80</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level45</id> " +
" <distance>30</distance> " +
" <ammo>6</ammo> " +
" <reqScore>55</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level46</id> " +
" <distance>70</distance> " +
" <ammo>2</ammo> " +
" <reqScore>19</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level47</id> " +
" <distance>40</distance> " +
" <ammo>5</ammo> " +
" <reqScore>47</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level48</id> " +
" <distance>60</distance> " +
" <ammo>6</ammo> " +
" <reqScore>57</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level49</id> " +
" <distance>50</distance> " +
" <ammo>5</ammo> " +
" <reqScore>47</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
" <pistolLevel> " +
" <id tag=\"LevelID\">Level50</id> " +
" <distance>100</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </pistolLevel> " +
"	<!-- RIFLE LEVELS START HERE --> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level1</id> " +
" <distance>50</distance> " +
" <ammo>10</ammo> " +
" <reqScore>70</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level2</id> " +
" <distance>100</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level3</id> " +
" <distance>120</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level4</id> " +
" <distance>130</distance> " +
" <ammo>15</ammo> " +
" <reqScore>112</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level5</id> " +
" <distance>140</distance> " +
" <ammo>15</ammo> " +
" <reqScore>112</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level6</id> " +
" <distance>150</distance> " +
" <ammo>10</ammo> " +
" <reqScore>81</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level7</id> " +
" <distance>160</distance> " +
" <ammo>10</ammo> " +
" <reqScore>88</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level8</id> " +
" <distance>170</distance> " +
" <ammo>15</ammo> " +
" <reqScore>135</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level9</id> " +
" <distance>180</distance> " +
" <ammo>25</ammo> " +
" <reqScore>210</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level10</id> " +
" <distance>200</distance> " +
" <ammo>30</ammo> " +
" <reqScore>255</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level11</id> " +
" <distance>50</distance> " +
" <ammo>8</ammo> " +
" <reqScore>74</reqScore> " +
" <timer>true</timer> " +
" <time>5</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level12</id> " +
" <distance>100</distance> " +
" <ammo>15</ammo> " +
" <reqScore>135</reqScore> " +
" <timer>true</timer> " +
" <time>11</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level13</id> " +
" <distance>152</distance> " +
" <ammo>12</ammo> " +
" <reqScore>102</reqScore> " +
" <timer>true</timer> " +
" <time>9</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level14</id> " +
" <distance>200</distance> " +
" <ammo>15</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>true</timer> " +
" <time>12</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level15</id> " +
" <distance>50</distance> " +
" <ammo>14</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>true</timer> " +
" <time>7</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level16</id> " +
" <distance>130</distance> " +
" <ammo>15</ammo> " +
" <reqScore>130</reqScore> " +
" <timer>true</timer> " +
" <time>9</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level17</id> " +
" <distance>90</distance> " +
" <ammo>10</ammo> " +
" <reqScore>90</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level18</id> " +
" <distance>70</distance> " +
" <ammo>15</ammo> " +
" <reqScore>140</reqScore> " +
" <timer>true</timer> " +
" <time>10</time> " +
" <hardModeScore>0</hardModeScore> " +
"</rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level19</id> " +
" <distance>60</distance> " +
" <ammo>12</ammo> " +
" <reqScore>108</reqScore> " +
" <timer>true</timer> " +
" <time>5</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level20</id> " +
" <distance>40</distance> " +
" <ammo>10</ammo> " +
" <reqScore>92</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level21</id> " +
" <distance>30</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>5</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level22</id> " +
" <distance>180</distance> " +
" <ammo>15</ammo> " +
" <reqScore>130</reqScore> " +
" <timer>true</timer> " +
" <time>10</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level23</id> " +
" <distance>200</distance> " +
" <ammo>15</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>true</timer> " +
" <time>11</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level24</id> " +
" <distance>60</distance> " +
" <ammo>15</ammo> " +
" <reqScore>140</reqScore> " +
" <timer>true</timer> " +
" <time>10</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level25</id> " +
" <distance>150</distance> " +
" <ammo>10</ammo> " +
" <reqScore>85</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level26</id> " +
" <distance>40</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>6</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level27</id> " +
" <distance>50</distance> " +
" <ammo>5</ammo> " +
" <reqScore>47</reqScore> " +
" <timer>true</timer> " +
" <time>6</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level28</id> " +
" <distance>30</distance> " +
" <ammo>6</ammo> " +
" <reqScore>55</reqScore> " +
" <timer>true</timer> " +
" <time>7</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level29</id> " +
" <distance>80</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level30</id> " +
" <distance>100</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>8</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level31</id> " +
" <distance>50</distance> " +
" <ammo>10</ammo> " +
" <reqScore>70</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level32</id> " +
" <distance>100</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level33</id> " +
" <distance>120</distance> " +
" <ammo>10</ammo> " +
" <reqScore>75</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level34</id> " +
" <distance>130</distance> " +
" <ammo>15</ammo> " +
" <reqScore>112</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level35</id> " +
" <distance>140</distance> " +
" <ammo>15</ammo> " +
" <reqScore>112</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level36</id> " +
" <distance>150</distance> " +
" <ammo>10</ammo> " +
" <reqScore>81</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level37</id> " +
" <distance>160</distance> " +
" <ammo>10</ammo> " +
" <reqScore>88</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level38</id> " +
" <distance>170</distance> " +
" <ammo>15</ammo> " +
" <reqScore>135</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level39</id> " +
" <distance>180</distance> " +
" <ammo>25</ammo> " +
" <reqScore>210</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level40</id> " +
" <distance>200</distance> " +
" <ammo>30</ammo> " +
" <reqScore>255</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level41</id> " +
" <distance>30</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level42</id> " +
" <distance>180</distance> " +
" <ammo>15</ammo> " +
" <reqScore>130</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level43</id> " +
" <distance>200</distance> " +
" <ammo>15</ammo> " +
" <reqScore>125</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level44</id> " +
" <distance>60</distance> " +
" <ammo>15</ammo> " +
" <reqScore>140</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level45</id> " +
" <distance>150</distance> " +
" <ammo>10</ammo> " +
" <reqScore>85</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level46</id> " +
" <distance>40</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level47</id> " +
" <distance>50</distance> " +
" <ammo>5</ammo> " +
" <reqScore>47</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level48</id> " +
" <distance>30</distance> " +
" <ammo>6</ammo> " +
" <reqScore>55</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level49</id> " +
" <distance>80</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
" <rifleLevel> " +
" <id tag=\"LevelID\">Level50</id> " +
" <distance>100</distance> " +
" <ammo>7</ammo> " +
" <reqScore>65</reqScore> " +
" <timer>true</timer> " +
" <time>20</time> " +
" <hardModeScore>0</hardModeScore> " +
" </rifleLevel> " +
"	<!-- SNIPER LEVELS START HERE --> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level1</id> " +
" <distance>100</distance> " +
" <ammo>5</ammo> " +
" <reqScore>30</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level2</id> " +
" <distance>200</distance> " +
" <ammo>5</ammo> " +
" <reqScore>35</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level3</id> " +
" <distance>300</distance> " +
" <ammo>6</ammo> " +
" <reqScore>45</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level4</id> " +
" <distance>400</distance> " +
" <ammo>4</ammo> " +
" <reqScore>34</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level5</id> " +
" <distance>500</distance> " +
" <ammo>7</ammo> " +
" <reqScore>60</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level6</id> " +
" <distance>600</distance> " +
" <ammo>6</ammo> " +
" <reqScore>51</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level7</id> " +
" <distance>700</distance> " +
" <ammo>6</ammo> " +
" <reqScore>51</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level8</id> " +
" <distance>800</distance> " +
" <ammo>4</ammo> " +
" <reqScore>33</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level9</id> " +
" <distance>900</distance> " +
" <ammo>5</ammo> " +
" <reqScore>40</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level10</id> " +
" <distance>1000</distance> " +
" <ammo>5</ammo> " +
" <reqScore>38</reqScore> " +
" <timer>false</timer> " +
" <time>0</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level11</id> " +
" <distance>100</distance> " +
" <ammo>5</ammo> " +
" <reqScore>40</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level12</id> " +
" <distance>200</distance> " +
" <ammo>5</ammo> " +
" <reqScore>42</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level13</id> " +
" <distance>300</distance> " +
" <ammo>7</ammo> " +
" <reqScore>56</reqScore> " +
" <timer>true</timer> " +
" <time>16</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level14</id> " +
" <distance>400</distance> " +
" <ammo>5</ammo> " +
" <reqScore>40</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level15</id> " +
" <distance>500</distance> " +
" <ammo>8</ammo> " +
" <reqScore>64</reqScore> " +
" <timer>true</timer> " +
" <time>19</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level16</id> " +
" <distance>600</distance> " +
" <ammo>10</ammo> " +
" <reqScore>81</reqScore> " +
" <timer>true</timer> " +
" <time>22</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level17</id> " +
" <distance>700</distance> " +
" <ammo>5</ammo> " +
" <reqScore>42</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level18</id> " +
" <distance>800</distance> " +
" <ammo>6</ammo> " +
" <reqScore>48</reqScore> " +
" <timer>true</timer> " +
" <time>16</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level19</id> " +
" <distance>900</distance> " +
" <ammo>5</ammo> " +
" <reqScore>40</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level20</id> " +
" <distance>1000</distance> " +
" <ammo>4</ammo> " +
" <reqScore>32</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level21</id> " +
" <distance>100</distance> " +
" <ammo>5</ammo> " +
" <reqScore>40</reqScore> " +
" <timer>true</timer> " +
" <time>12</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level22</id> " +
" <distance>200</distance> " +
" <ammo>5</ammo> " +
" <reqScore>42</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level23</id> " +
" <distance>300</distance> " +
" <ammo>7</ammo> " +
" <reqScore>59</reqScore> " +
" <timer>true</timer> " +
" <time>16</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level24</id> " +
" <distance>400</distance> " +
" <ammo>5</ammo> " +
" <reqScore>40</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level25</id> " +
" <distance>500</distance> " +
" <ammo>8</ammo> " +
" <reqScore>64</reqScore> " +
" <timer>true</timer> " +
" <time>19</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level26</id> " +
" <distance>600</distance> " +
" <ammo>10</ammo> " +
" <reqScore>81</reqScore> " +
" <timer>true</timer> " +
" <time>22</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level27</id> " +
" <distance>700</distance> " +
" <ammo>15</ammo> " +
" <reqScore>42</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level28</id> " +
" <distance>800</distance> " +
" <ammo>6</ammo> " +
" <reqScore>48</reqScore> " +
" <timer>true</timer> " +
" <time>16</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level29</id> " +
" <distance>900</distance> " +
" <ammo>5</ammo> " +
" <reqScore>40</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" <sniperLevel> " +
" <id tag=\"LevelID\">Level30</id> " +
" <distance>1000</distance> " +
" <ammo>4</ammo> " +
" <reqScore>32</reqScore> " +
" <timer>true</timer> " +
" <time>14</time> " +
" <hardModeScore>0</hardModeScore> " +
" </sniperLevel> " +
" </levels>";

}
