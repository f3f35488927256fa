/*
 * Copies the inspector-set Health into HealthEN once at startup.
 */
using UnityEngine;

[System.Serializable]
public partial class EnemyHealth : MonoBehaviour {
public float Health;
public float HealthEN;

void Start () {
HealthEN = Health;
}

void Update () {

}
}
