using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as they do across Unity's scenes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	Host host = new Host();

	void Run(params string[] lines)
	{
		foreach (string line in lines)
			host.Run(line);
	}

	bool[] Active(params string[] names)
	{
		return System.Array.ConvertAll(names, name => host.Find(name).activeSelf);
	}

	string[] cars = { "Coupe", "Hatchback", "Pickup" };

	[Fact]
	public void GarageBrowsingShowsAndSavesTheCar()
	{
		Garage_Left_On_Click.iterator = 0;
		Run("load Garage");
		Assert.Equal(new[] { true, false, false }, Active(cars));
		Assert.Equal("Coupe", PlayerPrefs.GetString("Car"));
		Run("click Right");
		Assert.Equal(new[] { false, true, false }, Active(cars));
		Assert.Equal("Hatchback", PlayerPrefs.GetString("Car"));
	}
}
