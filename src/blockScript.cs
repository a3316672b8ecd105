using UnityEngine;


public class blockScript : MonoBehaviour {
	/// <summary>
	/// Each value is the score added when the block breaks, so White adds nothing.
	/// </summary>
	public enum 	BlockType{Red=10,Green=11,Blue=12,Pink=13,Orange=14,Cyan=15,Yellow=16,Gray=30,White=0}

	public BlockType blockType=BlockType.Red;

	public GameObject explosion; // explosion Gameobject  
	public GameObject powerup; // powerup capsule Gameobject

	private int hitCount;  // When hitcount==0, block disappears
	public AudioClip shatter;




	void  Start  (){
		setBlockType(blockType);
	}
	
	void  Update (){
		
	}

	void reactToCollision()
	{
		hitCount--;
		
		GetComponent<AudioSource>().PlayOneShot(shatter);
		if(hitCount==0)
		{
			// Hiding and disabling the collider at once stops further hits during the 0.4 s before
			// Destroy.
			GetComponent<Renderer>().enabled=false;
			GetComponent<Collider>().enabled=false;
			
			GameObject go=(GameObject)Instantiate(this.explosion,transform.position,Quaternion.identity);
			go.GetComponent<Renderer>().material=GetComponent<Renderer>().material;
			Destroy(gameObject,0.4f);
			
			ScoreScript.addScore((int)blockType);
			
			// Only 901 to 999 pass, so 99 of 1000 rolls drop a power-up, about 9.9%.
			if(Random.Range(0,1000)>900)
			{
				Instantiate(this.powerup,new Vector3(transform.position.x,transform.position.y,1.5f)
			                                          ,Quaternion.Euler(new Vector3(0,0,90)));

				// Instantiate() is used to create a new instance of the prefab in the scene. So each time the Instantiate() method code is executed, new instances will appear in the scene.
			}
		}

	}
	
	void OnCollisionEnter(Collision target)
	{
		if(target.transform.tag=="Ball"){
			reactToCollision();
		}
		if(target.transform.tag=="Bullet"){
			reactToCollision();
			// A bullet is used up on impact, while the ball keeps bouncing.
			Destroy(target.gameObject);
		}
	}

	/// <summary>
	/// Sets the hits needed to break the block: 3 for Gray, 1 for any other type.
	/// </summary>
	public void setBlockType(BlockType block) 
		// When blocks are generated, blocks are separated by block type.
	{
		blockType=block;
		GetComponent<Renderer>().material = Resources.Load("Materials/block"+blockType) as Material;
		
		if(block==BlockType.Gray)
			hitCount=3;
		else hitCount=1;
	}
		
		
}
