using UnityEngine;
using System.Collections;

public class MoleManager : MonoBehaviour {

    // ref to all mole game objects included in the level
    public GameObject[] moles;

    // used to mole generation, randomising amounts between the values defined in the inspector
    public int minMoles;
    /// <summary>
    /// Random.Range with ints excludes the upper bound, so a group never has maxMoles moles. With
    /// minMoles 2 and maxMoles 5, groups hold 2 to 4 moles.
    /// </summary>
    public int maxMoles;

    // used to moleWaitTime generation, randomising time between the values defined in the inspector
    [Tooltip("Min time to be visible before hiding")]
    public float minMoleWaitTime;
    [Tooltip("Max time to be visible before hiding")]
    public float maxMoleWaitTime;

    // moles' speed while going up or down - this is where you can globally set speed for all the moles
    public float moveSpeed;

    // used to avoid moles coming up constantly - this defines randomising of time to wait between "release" of new moles
    public float minSpawnTime;
    /// <summary>
    /// The pause between groups is drawn from this inclusive float range. It is counted from the
    /// moment the last mole of a group surfaces, not from when the group hides.
    /// </summary>
    public float maxSpawnTime;

    // private variables
#region private variables
    private float moleSpawnTime;
    private float moleWaitTime;
    private int numberOfMoles;
    private int molesLength;
    private int i;
    private int moleCtrl;
#endregion private variables


	// Use this for initialization
	void OnEnable() {
	    // get total amount of the Moles
        molesLength = moles.Length;

        // loop through each mole, set their speed using value from the manager and deactivate all of them
        for (int m = 0; m < molesLength; m++)
        {
            // Every entry in moles must carry a MoleScript. The speed is copied each time the
            // manager is enabled, so later inspector changes apply only on the next enable.
            moles[m].GetComponent<MoleScript>().moveSpeed = moveSpeed;
            moles[m].SetActive(false);
        }
	}

    /// <summary>
    /// Each call starts another independent spawning loop that never ends on its own. Calling it
    /// twice runs two loops at once.
    /// </summary>
    public void GenerateMoles()
    {
        // start moles' coroutine
        StartCoroutine(_GenerateMoles());
    }

    // random mole commander - make a random group of moles appear after random time to create variety to game
    // couldn't think of anything simpler (less coding time), so it's kind of long, but that doesn't matter in the end
    IEnumerator _GenerateMoles()
    {
        // while it's true
        while (true)
        {
            // first randomise spawn moment
            moleSpawnTime = Random.Range(minSpawnTime, maxSpawnTime);

            // randomise wait time (while the moles are above the ground and visible)
            moleWaitTime = Random.Range(minMoleWaitTime, maxMoleWaitTime);

            // randomise amount of moles to come up in this round
            numberOfMoles = Random.Range(minMoles, maxMoles);

            // run loop as many times as the above randomised amount - 'spawn' a random group of moles
            for (i = 0; i < numberOfMoles;)
            {
                // randomise which mole is to come up now
                moleCtrl = Random.Range(0, molesLength);

                // check if they're already visible
                if (!moles[moleCtrl].activeSelf)
                {
                    // if not - make them visible, set their move mode to UP and activate going up :)
                    i++;
                    // Only hidden moles are picked, so the group is complete only once that many
                    // distinct hidden moles have surfaced. A draw that hits a visible mole still
                    // costs a frame.
                    moles[moleCtrl].SetActive(true);
                    moles[moleCtrl].GetComponent<MoleScript>().GoUp(moleWaitTime);
                }

                // finish loop cycle and wait for nextframe
                yield return null;
            }

            // having full group spawned - wait for given time and spawn the next one
            yield return new WaitForSeconds(moleSpawnTime);
        }
    }
}
