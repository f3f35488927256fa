/*
 * Drives a NavMeshAgent toward a destination object, switching Animator bools between walking and
 * attacking by distance. Within 2 units an attack cycle starts: the agent stops, a damage flag is
 * set after 0.7 s, and that flag is cleared with canAttack reset after 1.0 s. While the flag is
 * set, OnGUI draws a full-screen texture.
 */
using UnityEngine;

[System.Serializable]
public partial class idlezombie : MonoBehaviour {

public GameObject destination;
public Animator anim;
public Texture criticalHealthTex;
public float distance;
bool bloodeffect;
bool canAttack;
NavMeshAgent agent;

void Start(){
bloodeffect = false;
canAttack=true;
agent = this.GetComponent<NavMeshAgent>();
anim.SetBool("walk",true);
}

void Update () {
bool Walk = true;

      distance = Vector3.Distance(transform.position,destination.transform.position);

      // canAttack blocks re-entry until Attack() resets it a second later, so only one attack cycle
      // is queued at a time.
      if(distance < 2 && canAttack==Walk){
                agent.Stop();
                    agent.speed = 0;
                    anim.SetBool("attack",true);
                      anim.SetBool("walk",false);
                      anim.SetBool("hit",false);
                      canAttack = false;
                       Invoke("demage", 0.7f);
                       Invoke("Attack", 1.0f);
                        
                      
             }
        // This branch ignores canAttack, so leaving range mid-cycle resumes walking at once while
        // the pending Invokes still fire.
        if(distance >= 2){
                agent.speed = 1;
                    anim.SetBool("attack",false);
                      anim.SetBool("walk",true);
                      anim.SetBool("hit",false);
                      agent.SetDestination(destination.transform.position);

             }

     
}

void Attack(){
bloodeffect = false;
canAttack=true;
}

void demage(){
bloodeffect = true;
Invoke("text",0.2f);
}


void OnGUI()
{	
bool Walk=true;
    if(bloodeffect == Walk)    
GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),
                   criticalHealthTex);
}
}
