using UnityEngine;
using Xunit;

public class MoneyTests
{
	static GameObject Player()
	{
		Host.Reset();
		gamehandle.citizen_kill = 0;
		PlayerPrefs.SetInt("gang_Sound", 1);
		GameObject player = null;
		Host.Build(() =>
		{
			Scene.Add<BGSound>("ForSound");
			player = Scene.Make("mainPlayer");
			player.tag = "Player";
			player.AddComponent<CharacterController>();
			Scene.Add<moneyRotate>("money");
			Scene.WireAll();
		});
		Host.Step(0.02f);
		return player;
	}

	[Fact]
	public void KillCountsAndCoinPays()
	{
		var player = Player();
		var citizen = Scene.Make("citizen3");
		citizen.tag = "male_citizen";
		citizen.AddComponent<Animation>();
		citizen.AddComponent<CharacterWalking>();
		citizen.AddComponent<MaleFightControl>().MaleHealth = 100;
		var car = Scene.Make("AI_Car_1");
		car.tag = "PlayerCar";
		Host.Send(citizen, "OnCollisionEnter", new Collision(car, new ContactPoint(Vector3.zero, Vector3.up, null)));
		Assert.Equal(1, gamehandle.citizen_kill);
		Assert.False(citizen.GetComponent<CharacterWalking>().enabled);

		Host.Send(GameObject.Find("money"), "OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Equal(100, PlayerPrefs.GetInt("Total_Money"));
	}

	[Fact]
	public void CoinPaysOnlyOnceAndOnlyThePlayer()
	{
		var player = Player();
		PlayerPrefs.SetInt("Total_Money", 500);
		var coin = GameObject.Find("money");
		var citizen = Scene.Add<CapsuleCollider>("citizen3");
		citizen.tag = "male_citizen";
		Host.Send(coin, "OnTriggerEnter", citizen);
		Assert.Equal(500, PlayerPrefs.GetInt("Total_Money"));

		Host.Send(coin, "OnTriggerEnter", player.GetComponent<Collider>());
		Host.Run(1f);
		Host.Send(coin, "OnTriggerEnter", player.GetComponent<Collider>());
		Assert.Equal(600, PlayerPrefs.GetInt("Total_Money"));
		Host.Run(3.1f);
		Assert.False(coin);
	}
}
