/*
 * Periodically switches on one randomly chosen tree from the assigned array, forever, waiting a
 * random whole number of seconds between activations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ActiveTree : MonoBehaviour
{
    public GameObject[] tree;

    void Start()
    {
        StartCoroutine(GrowTrees());
    }
    IEnumerator GrowTrees()
    {
        while (true)
        {
            // The pick may land on a tree that is already active, in which case that pass changes
            // nothing.
            tree[UnityEngine.Random.Range(0, tree.Length)].SetActive(true);
            // Integer Range gives 3000 to 7999, and integer division truncates, so the wait is 3
            // to 7 whole seconds, e.g. 7999/1000 = 7.
            yield return new WaitForSeconds(UnityEngine.Random.Range(3000, 8000) / 1000);
        }
    }
}
