/*
 * Runs a timed group scene for fish. Each direct child is a spot, and the fish array is filled
 * either with clones of assignedFish placed at the spots or with idle fish found nearby.
 * playScenario serves as both the inspector toggle and the run state: Update compares it with last
 * frame's value to start or stop, then advances scenarioMoment every 2 seconds until it reaches
 * scenarioLength. Start must call InitScenario before InstantiateAssignedFish, because the latter
 * reads scenarioObjects.
 */
using UnityEngine;
using System.Collections.Generic;

public class ScenarioController : MonoBehaviour 
{
	[SerializeField] private bool useRandomFish = true;//true -> gibt es freie fische, werden sie für das szenario verwendet
	public GameObject[] fish;
	[SerializeField] GameObject[] assignedFish;
	
	[SerializeField] bool instantiateObjects;
	[SerializeField] bool playOnAwake;//for stand alone scenarios
	[SerializeField] bool isDynamic;
	
	[SerializeField] bool controlRotation;
	
	[SerializeField] int scenarioLength;
	[SerializeField] bool moveScenario;
	[SerializeField] Vector3 startPosition;
	[SerializeField] Vector3 endPosition;
	[SerializeField] GameObject particleEffect;
	[SerializeField] int particleAmount;

	/// <summary>
	/// Seconds left in the current moment, refilled to 2 each time it runs out.
	/// </summary>
	float timer;
	int scenarioMoment;
	
	public bool playScenario;	
	/// <summary>
	/// Last frame's playScenario, used to detect when an inspector toggle changes it.
	/// </summary>
	bool previousPlayScenario;
	
	GameObject[] scenarioObjects;
	FishMovement[] fishMovementScripts;
	
	ScenarioSpot[] scenarioSpots;
	Animator animator;

	FishSituations fishSituation;
	
	void Awake()
	{
		animator = GetComponent<Animator>();
		if(animator != null)
		{
			// The animator stays off until StartScenario enables it.
			animator.enabled = false;
		}
		
		fishSituation = GetComponentInChildren<FishSituations>();
	}

	// Use this for initialization
	void Start ()
	{
		timer = 2f;		
		InitScenario();
		InstantiateAssignedFish();	
	}
	
	// Update is called once per frame
	void Update () 
	{
		ToggleScenarioFromInspector();
		CheckForScenarioEnd();
	}

	void OnDestroy()
	{
		if(particleEffect != null)
			Destroy(particleEffect);
	}
	
	public void StartScenario()
	{
		// Counts every collider within radius 15, not only fish, so passing this check does not
		// ensure enough usable fish.
		Collider2D[] allNearCollider = Physics2D.OverlapCircleAll(transform.position, 15f);
		
		if(allNearCollider.Length < scenarioObjects.Length)
		{
			Debug.LogWarning("Not enougth fish available for this Scenario!");
			playScenario = false;
		}
		else
		{
			if(particleEffect != null)
			{
				Debug.Log("Create particles");
				// The field is replaced by the clone, so StopScenario and OnDestroy act on the
				// scene instance rather than on the assigned object.
				particleEffect = Instantiate(particleEffect) as GameObject;
				particleEffect.particleSystem.Play();
				
				particleEffect.particleSystem.emissionRate = particleAmount;
			}
			
			if(animator != null)
			{
				animator.enabled = true;
			}
			
			// With playOnAwake set, InstantiateAssignedFish has already filled fish before calling
			// here.
			if(playOnAwake && assignedFish != null)
			{
				//we don't need to fill the array here -> is already filled =D
			}
			else
			{
				if(useRandomFish)
				{
					List<GameObject> fishes = new List<GameObject>();
					for(int i = 0; i < allNearCollider.Length; i++) //populate fish list
					{
						if(allNearCollider[i].CompareTag("Fish"))
						{
							fishes.Add(allNearCollider[i].gameObject);
						}
					}
					
					for(int i = 0; i < fish.Length; i++)
					{
						// Each slot draws one random index and takes only the fish at that index.
						// If that fish is unusable or not IDLE, the slot stays null and the check
						// below cancels. For example, with 3 nearby fish and randIndex 1, only the
						// second fish is tried. Taken fish are removed, so none fills two slots.
						int randIndex = Random.Range (0, fishes.Count);
						fish[i] = null;
						
						foreach(GameObject f in fishes)
						{
							FishController fc = f.GetComponent<FishController>();
							if(randIndex == fishes.IndexOf(f) && fc.IsUseableForSituation && fc.GetFishState() == FishController.State.IDLE)
							{
								fish[i] = f;
								fishes.Remove(f);
								break;
							}
						}
					}
				}
			}
			
			
			//check if all array spots are filled
			bool allFilled = true;
			for(int i = 0; i < fish.Length; i++)
			{				
				if(fish[i] == null)
				{
					allFilled = false;
				}
			}
			
			
			if(allFilled)
			{
				if(moveScenario)
				{
				}
				
				playScenario = true;
				// Matches playScenario, so the next ToggleScenarioFromInspector does not call
				// StartScenario again.
				previousPlayScenario = true;
				scenarioMoment = 0;

				
				fishMovementScripts = new FishMovement[fish.Length];
				for(int i = 0; i < fish.Length; i++)
				{

					// Fish i is bound to spot i, so fish must not outnumber the children.
					fishMovementScripts[i] = fish[i].GetComponent<FishMovement>();
					
					FishController fs = fish[i].GetComponent<FishController>();
					fs.OnSituationStarted(scenarioObjects[i].transform);
				}
			}
			else
			{
				Debug.LogWarning("Not all spots are filled -> cancel");
			}
		}
	}
	
	public void StopScenario()
	{
		playScenario = false;
		
		if(animator != null)
		{
			animator.enabled = false;
		}
		
		if(particleEffect != null)
			particleEffect.particleSystem.Stop();
		
		playOnAwake = false;//reset
		useRandomFish = true;
		
		if(isDynamic)
		{
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// A null fish stops the scenario and breaks the loop. A dead fish stops it, but the loop goes
	/// on. Timing example: scenarioLength 3 ends after about 6 s.
	/// </summary>
	void PlayScenario()
	{
		if(playScenario)
		{
			timer -= Time.deltaTime;
			
			for(int i = 0; i < fish.Length; i++)
			{
				if(fish[i] == null)
				{
					StopScenario();
					break;
				}
				
				FishController fc = fish[i].GetComponent<FishController>();
				if(fc.GetFishState() == FishController.State.DEAD)
				{
					StopScenario();
				}
				else
				{
					if(controlRotation)
					{
						fishMovementScripts[i].ForceDirection(scenarioSpots[i].lookDirection, false);
					}
				}				
			}
			
			if(timer <= 0f)
			{
				timer = 2f;
				scenarioMoment++;
			}
		}
		
		// Checked after the playing block, so it runs even when the loop above has just stopped
		// the scenario.
		if(scenarioMoment == scenarioLength)
		{
			StopScenario();
		}
	}
	
	void InitScenario()
	{
		// One spot per direct child, in child order.
		scenarioObjects = new GameObject[transform.childCount];
		scenarioSpots = new ScenarioSpot[transform.childCount];
		
		for(int i = 0; i < scenarioObjects.Length; i++)
		{
			scenarioObjects[i] = transform.GetChild(i).gameObject;
			scenarioSpots[i] = scenarioObjects[i].GetComponent<ScenarioSpot>();
		}
		
		if(!instantiateObjects)
		{
			// With instantiateObjects the array is sized from assignedFish in
			// InstantiateAssignedFish instead.
			fish = new GameObject[scenarioObjects.Length];
		}
	}
	
	void ToggleScenarioFromInspector()
	{
		// Acts only on a change of playScenario since last frame.
		if(previousPlayScenario == false)
		{
			if(playScenario)
			{
				StartScenario();
			}
		}	
		else
		{
			if(playScenario == false)
			{
				StopScenario();
			}
		}
		
		previousPlayScenario = playScenario;
	}
	
	void CheckForScenarioEnd()
	{
		if(playScenario)
		{
			// A moment already past scenarioLength stops the scenario here without another frame
			// of play.
			if(scenarioMoment > scenarioLength)
			{
				StopScenario();
			}
			else
			{
				PlayScenario();
			}		
		}
	}
	
	void InstantiateAssignedFish()
	{		
		// With no assigned objects, instantiation is turned off and fish keeps the size
		// InitScenario gave it.
		if(instantiateObjects && assignedFish == null)
		{
			instantiateObjects = false;
			Debug.LogWarning("No Objects assigned");
		}
		
		if(instantiateObjects && assignedFish != null)
		{
			fish = new GameObject[assignedFish.Length];
			
			for(int i = 0; i < assignedFish.Length; i++)
			{
				GameObject obj = Instantiate(assignedFish[i]) as GameObject;
				// Clone i is placed at spot i, so assignedFish must not be longer than the child
				// list.
				obj.transform.position = scenarioObjects[i].transform.position;
				fish[i] = obj;
				
				FishController fc = obj.GetComponent<FishController>();
				fc.OnSituationStarted(scenarioObjects[i].transform);
			}
		}

		if(playOnAwake)
		{
			StartScenario();
		}
	}
}
