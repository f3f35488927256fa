using UnityEngine;

[System.Serializable]
public partial class ParticleSetting : MonoBehaviour {

public Vector3 PositionOffset;
public bool RandomRotation;
public GameObject SpawnEnd;

public float LightIntensityMult = -0.5f;
public int LifeTime = 1;

float spawnTime;

void Start () {
// Spawn time; the effect expires once LifeTime whole seconds have passed after this.
spawnTime = Time.time;
gameObject.transform.position += PositionOffset; 
if(RandomRotation){

Quaternion rotationX = gameObject.transform.rotation;
// Each axis overwrites one quaternion component without renormalising, so the result depends on
// the other components kept.
rotationX.x = Random.rotation.x;  // Use float to make a random x rotation
gameObject.transform.rotation = rotationX;
Quaternion rotationY = gameObject.transform.rotation;
rotationY.y = Random.rotation.y;  // Use float to make a random y rotation
gameObject.transform.rotation = rotationY;
Quaternion rotationZ = gameObject.transform.rotation;
rotationZ.z = Random.rotation.z;  // Use float to make a random z rotation
gameObject.transform.rotation = rotationZ;

}

}

void Update () {

 // Checked before the light update, so the frame that destroys the object still adjusts the light
 // once.
 if(Time.time > spawnTime + LifeTime){ // If the particle die
  if(SpawnEnd){ // If there is particle to spawn
Instantiate(SpawnEnd, transform.position, transform.rotation);
}

Destroy (gameObject);
  }
   // With the default -0.5 the intensity drops by half a unit per second, e.g. 1.0 down to 0.5
   // over a one-second life.
   if(gameObject.GetComponent<Light>()) GetComponent<Light>().intensity += LightIntensityMult * Time.deltaTime; // LightIntensityMult : Define how intensity value evolute per sec.
}
}
