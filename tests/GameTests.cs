using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	static float[] Rounded (params float[] values)
	{
		return values.Select(v => (float)System.Math.Round(v, 3)).ToArray();
	}

	static TargetLock Lock ()
	{
		AnimationCurve curve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 3));
		GameObject target = Make("TargetLock");
		target.SetActive(false);
		MoveAlongPath path = target.With<Collider>().AddComponent<MoveAlongPath>();
		path.points = new[] { new Vector3(0, 0, 1) };
		path.speed = 5;
		TargetLock targetLock = target.AddComponent<TargetLock>();
		targetLock._animationCurve = curve;
		targetLock.sfx = new AudioClip { name = "Lock" };
		GameObject mesh = Make("_Transform", target).With<MeshRenderer>().With<TrailRenderer>();
		Make("WingLeft", mesh).With<MeshRenderer>().AddComponent<WingFlapping>()._animationCurve = curve;
		target.SetActive(true);
		return targetLock;
	}

	[Fact]
	public void ABlueStonePickupCountsShowsThePanelAndDismissesIt ()
	{
		Make("GameManager").With<GameManager>();
		Collider player = Player();
		GameObject stone = Make("Stone").With<BlueStoneCollect>();
		Make("Counter").With<SpriteText>().With<BlueStoneCounter>();
		Make("Stones").With<UIPanel>().With<BlueStonePanel>();
		Make("Shake").With<UIPanel>().With<BlueStonePanelShake>();
		ParticleSystem particles = Make("Particles").With<ParticleSystem>().With<BlueStoneCollectGuiFX>().GetComponent<ParticleSystem>();
		Host.Run(0.1f);
		Printed();

		stone.SendMessage("OnTriggerEnter", player);
		Assert.Equal(1, GameManager.Instance.blueStoneCount);
		Assert.Null(GameObject.Find("Stone"));
		Assert.True(particles.isPlaying);
		Host.Run(1.1f);
		Assert.Equal("Text Counter: 1|Panel Stones: Bring In Forward|Panel Shake: Bring In Forward", Printed());
		Host.Run(0.2f);
		Assert.Equal("Panel Stones: Dismiss Back", Printed());
	}

	[Fact]
	public void ATripleStoneCountsThreeOnlyThePlayerPicksUpAndANewPickupDelaysTheDismissal ()
	{
		Make("GameManager").With<GameManager>();
		Collider player = Player(), enemy = Make("Enemy").With<Collider>().GetComponent<Collider>();
		GameObject stone = Make("Stone").With<BlueStoneCollect>(), triple = Make("Triple").With<BlueStoneCollect>();
		triple.GetComponent<BlueStoneCollect>().tripleBlueStone = true;
		Make("Stones").With<UIPanel>().With<BlueStonePanel>();
		Host.Run(0.1f);

		stone.SendMessage("OnTriggerEnter", player);
		Host.Run(1);
		triple.SendMessage("OnTriggerEnter", enemy);
		Assert.Equal(1, GameManager.Instance.blueStoneCount);
		triple.SendMessage("OnTriggerEnter", player);
		Assert.Equal(4, GameManager.Instance.blueStoneCount);
		Host.Run(1.1f);
		Assert.Equal("Panel Stones: Bring In Forward", Printed());
		Host.Run(0.2f);
		Assert.Equal("Panel Stones: Dismiss Back", Printed());
	}

	[Fact]
	public void AMedallionPickupPlaysItsGuiParticles ()
	{
		Collider player = Player();
		GameObject medallion = Make("Medallion").With<MedallionCollect>();
		ParticleSystem particles = Make("Particles").With<ParticleSystem>().With<MedallionCollectGuiFX>().GetComponent<ParticleSystem>();

		medallion.SendMessage("OnTriggerEnter", player);
		Assert.True(particles.isPlaying);
		Assert.Null(GameObject.Find("Medallion"));
	}

	[Fact]
	public void TheCounterShowsTheRunTimeInMinutesAndSeconds ()
	{
		Make("GameManager").With<GameManager>();
		SpriteText timer = Make("Timer").With<SpriteText>().With<Counter>().GetComponent<SpriteText>();

		Host.Run(65.5f);
		Assert.Equal("01:05", timer.Text);
	}

	[Fact]
	public void EscapePausesAndResumesTheHudPanelsDuringAPickup ()
	{
		Make("GameManager").With<GameManager>().With<GuiManager>();
		Collider player = Player();
		GameObject stone = Make("Stone").With<BlueStoneCollect>();
		Make("Counter").With<UIPanel>().With<CounterPanel>();
		Make("Stones").With<UIPanel>().With<BlueStonePanel>();
		Host.Run(0.1f);

		stone.SendMessage("OnTriggerEnter", player);
		Key(KeyCode.Escape);
		Key(KeyCode.Escape);
		Assert.Equal("Panel Stones: Bring In Forward|Panel Counter: Dismiss Back|Panel Stones: Dismiss Forward|Panel Counter: Bring In Forward|Panel Stones: Bring In Back", Printed());
		Host.Run(1.2f);
		Assert.Equal("Panel Stones: Dismiss Back", Printed());
	}

	[Fact]
	public void TheFinalJumpPlaysTheConfettiDisablesControlAndDismissesTheHud ()
	{
		Collider player = Player();
		Make("_EndOfLevelPlatform").transform.position = new Vector3(10, 0, 0);
		GameObject confetti = Make("Confetti").With<ParticleSystem>(), group = Make("EndOfLevelFX"), instantiater = Make("Instantiater");
		confetti.SetActive(false);
		confetti.GetComponent<ParticleSystem>().duration = 1;
		group.SetActive(false);
		group.AddComponent<EndOfLevelFX>()._confetti = confetti;
		Make("B", group);
		Make("A", group);
		instantiater.SetActive(false);
		instantiater.AddComponent<EndOfLevelFxInstantiater>()._fxGroup = group;
		instantiater.SetActive(true);
		MutePlayerControl control = Make("Control").With<MutePlayerControl>().GetComponent<MutePlayerControl>();
		Make("Counter").With<UIPanel>().With<CounterPanel>();
		Make("Stones").With<UIPanel>().With<BlueStonePanel>();
		GameObject pad = Make("Pad").With<EndOfLevelJumpingPad>();
		Host.Run(0.1f);

		pad.SendMessage("OnTriggerEnter", player);
		GameObject fx = GameObject.Find("EndOfLevelFX(Clone)");
		ParticleSystem[] particles = fx.GetComponentsInChildren<ParticleSystem>();
		Assert.Equal(new[] { 10f, 18f }, new[] { fx.transform.position.x, fx.transform.position.y });
		Assert.Equal(2, particles.Count(p => p.isPlaying));
		Assert.False(control.enabled);
		Assert.Equal("Panel Counter: Dismiss Back|Panel Stones: Dismiss Forward", Printed());
		Host.Run(1.1f);
		Assert.Empty(fx.GetComponentsInChildren<ParticleSystem>());
	}

	[Fact]
	public void DeathStopsTheMineLegsAndTheResetParksTheEffectsAndRestartsTheTargetLock ()
	{
		GameManager manager = Make("GameManager").With<GameManager>().With<AudioSource>().With<AudioManager>().GetComponent<GameManager>();
		Collider player = Player();
		GameObject death = Make("Death").With<DeathTrigger>(), legs = Make("Legs"), source = Make("Fx").With<ParticleSystem>(), pool = Make("Pool");
		legs.SetActive(false);
		WalkingMineLegs mine = legs.AddComponent<WalkingMineLegs>();
		mine._animationCurveY = mine._animationCurveZ = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1000000, 1000000));
		mine.angleY = 10;
		mine.speed = 1;
		legs.SetActive(true);
		source.SetActive(false);
		pool.SetActive(false);
		pool.AddComponent<FXPool>().fxSource = source;
		pool.SetActive(true);
		TargetLock targetLock = Lock();
		Host.Run(0.5f);
		legs.SendMessage("OnBecameVisible");
		pool.GetComponent<FXPool>().PlayVFX(new Vector3(1, 2, 3));
		Host.Run(0.1f);
		float moving = legs.transform.localEulerAngles.y;
		Host.Run(0.1f);
		Assert.NotEqual(moving, legs.transform.localEulerAngles.y);

		manager.enabled = false;
		death.SendMessage("OnTriggerEnter", player);
		float stopped = legs.transform.localEulerAngles.y;
		Host.Step(0.1f);
		Assert.Equal(stopped, legs.transform.localEulerAngles.y);
		manager.enabled = true;
		death.SendMessage("OnTriggerEnter", player);
		Host.Step(0.1f);
		Assert.Equal(new Vector3(-100, -100, 0), GameObject.Find("Fx(Clone)").transform.position);
		Assert.False(targetLock.collider.enabled);
		Assert.False(targetLock.GetComponentInChildren<MeshRenderer>().enabled);
		Assert.Equal(Vector3.zero, targetLock.transform.position);
		Host.Run(0.5f);
		Assert.True(targetLock.collider.enabled);
	}

	[Fact]
	public void ThePoolPlaysInTurnTheCollectEffectsPlayAndTheTrailsFlyToTheirTargetAndBack ()
	{
		GameObject source = Make("Fx").With<ParticleSystem>(), effects = Make("Effects"), poolObject = Make("Pool", effects);
		source.SetActive(false);
		poolObject.SetActive(false);
		FXPool pool = poolObject.AddComponent<FXPool>();
		pool.fxSource = source;
		pool.totalParticleCount = 2;
		poolObject.SetActive(true);
		for (int x = 1; x < 4; x++)
			pool.PlayVFX(new Vector3(x, 0, 0));
		ParticleSystem[] pooled = effects.GetComponentsInChildren<ParticleSystem>();
		Assert.Equal(new[] { 3f, 2f }, pooled.Select(p => p.transform.position.x));
		Assert.True(pooled[0].isPlaying && pooled[1].isPlaying);

		GameObject collect = Make("Collect").With<ParticleSystem>().With<BlueStoneCollectFX>();
		collect.GetComponent<BlueStoneCollectFX>().PlayCollectFX();
		Assert.True(collect.GetComponent<ParticleSystem>().isPlaying);
		collect = Make("Collect").With<ParticleSystem>().With<MedallionCollectFX>();
		collect.GetComponent<MedallionCollectFX>().PlayCollectFX();
		Assert.True(collect.GetComponent<ParticleSystem>().isPlaying);

		Vector3 target = new Vector3(0, 0, 20);
		Make("Managers").With<BlueStoneFxManager>().With<MedallionFxManager>();
		BlueStoneFxManager.Instance.trailTarget = MedallionFxManager.Instance.trailTarget = target;
		BlueStoneTrailFX blue = Make("Blue").With<BlueStoneTrailFX>().GetComponent<BlueStoneTrailFX>();
		MedallionTrailFX medallion = Make("Medallion").With<MedallionTrailFX>().GetComponent<MedallionTrailFX>();
		Host.Run(0.1f);
		blue.MoveTrail();
		medallion.MoveTrail();
		Host.Run(0.3f);
		Assert.True(Vector3.Distance(blue.transform.position, target) < 15);
		Assert.True(Vector3.Distance(medallion.transform.position, target) < 15);
		Host.Run(0.6f);
		Assert.Equal(new[] { Vector3.zero, Vector3.zero }, new[] { blue.transform.position, medallion.transform.position });
	}

	[Fact]
	public void VisibleEnemiesFollowTheirCurvesFaceThePlayerAndPullTheRope ()
	{
		Collider player = Player();
		player.transform.position = new Vector3(10, 0, 0);
		AnimationCurve two = new AnimationCurve(new Keyframe(0, 2));
		WingFlapping wing = Make("Wing").AddComponent<WingFlapping>();
		wing._animationCurve = two;
		wing.angle = 30;
		SpiderLegs spider = Make("Spider").AddComponent<SpiderLegs>();
		spider._animationCurve = two;
		spider.angle = 20;
		WalkingMineLegs mine = Make("Mine").AddComponent<WalkingMineLegs>();
		mine._animationCurveY = mine._animationCurveZ = two;
		mine.angleY = 40;
		mine.angleZ = 10;
		GameObject looker = Make("Looker"), enemy = Make("SpiderEnemy"), rope = Make("Rope", enemy), ropeEnd = Make("_Transform", rope);
		looker.SetActive(false);
		Make("Mesh", looker).With<OnBecameVisibleEvent>();
		looker.AddComponent<SimpleMeshLookAt>();
		looker.SetActive(true);
		enemy.SetActive(false);
		Make("_CheckDistance", enemy).AddComponent<CheckDistance>().distance = 5;
		LineRenderer line = Make("_RopeStart", rope).AddComponent<LineRenderer>();
		rope.AddComponent<SpiderEnemyRope>();
		enemy.SetActive(true);
		Host.Run(0.1f);

		foreach (string name in new[] { "Wing", "Spider", "Mine", "Mesh" })
			GameObject.Find(name).SendMessage("OnBecameVisible");
		ropeEnd.transform.position = new Vector3(0, -3, 0);
		Host.Run(0.1f);
		Assert.Equal(new float[] { 60, 40, 80, 10 }, Rounded(wing.transform.localEulerAngles.z, spider.transform.localEulerAngles.z, mine.transform.localEulerAngles.y, mine.transform.localEulerAngles.z));
		Assert.Equal(new float[] { 1, 0, 0 }, Rounded(looker.transform.forward.x, looker.transform.forward.y, looker.transform.forward.z));
		Assert.Equal(Vector3.zero, line.GetPosition(1));
		player.transform.position = new Vector3(2, 0, 0);
		Host.Run(0.1f);
		Assert.Equal(new Vector3(0, -3, 0), line.GetPosition(1));
	}

	[Fact]
	public void TheTargetLockShowsAtTheEndOfItsPathPlaysTurnsAndScales ()
	{
		AudioSource audio = Make("Audio").With<AudioSource>().With<AudioManager>().GetComponent<AudioSource>();
		TargetLock targetLock = Lock();
		Transform mesh = targetLock.transform.FindChild("_Transform");
		mesh.FindChild("WingLeft").gameObject.SendMessage("OnBecameVisible");
		Assert.False(targetLock.collider.enabled);
		Assert.False(mesh.GetComponent<MeshRenderer>().enabled);

		Host.Run(0.5f);
		Assert.True(targetLock.collider.enabled);
		Assert.True(mesh.GetComponent<MeshRenderer>().enabled);
		Assert.Equal("Sound Lock", Printed());
		Assert.InRange(audio.pitch, 0.85f, 1);
		Assert.InRange(mesh.localEulerAngles.y, 1, 20);
		Assert.InRange(mesh.localScale.x, 2.2f, 2.3f);
		Host.Run(0.5f);
		Assert.Equal(3, mesh.localScale.x);
	}

	[Fact]
	public void IntroAnimationEventsRaiseTheStoryEventsAndTheFirstSubtitleBringsIn ()
	{
		int events = 0;
		System.Action count = () => events++;
		IntroAnimationEvents.OnGetFirstText += count;
		IntroAnimationEvents.OnGetSecondText += count;
		IntroAnimationEvents.OnGetThirdText += count;
		IntroAnimationEvents.OnGetFourthText += count;
		IntroAnimationEvents.OnEndOfStory += count;
		Make("Subtitle").With<UIPanel>().With<IntroPanel_1>();
		GameObject intro = Make("Intro").With<IntroAnimationEvents>();
		GameObject particles = Make("Particles").With<ParticleSystem>();
		particles.AddComponent<IntroSceneParticlePlaybackSpeed>().speed = 0.5f;
		Host.Run(0.1f);

		foreach (string message in new[] { "SendFirstEvent", "SendSecondtEvent", "SendThirdtEvent", "SendFourthtEvent", "LoadFirstLevel" })
			intro.SendMessage(message);
		Assert.Equal(5, events);
		Assert.Equal("Panel Subtitle: Bring In Forward", Printed());
		Assert.Equal(0.5f, particles.GetComponent<ParticleSystem>().playbackSpeed);
		IntroAnimationEvents.OnGetFirstText -= count;
		IntroAnimationEvents.OnGetSecondText -= count;
		IntroAnimationEvents.OnGetThirdText -= count;
		IntroAnimationEvents.OnGetFourthText -= count;
		IntroAnimationEvents.OnEndOfStory -= count;
	}

	[Fact]
	public void TheEndAnimationEventPlaysTheCageDestroyParticles ()
	{
		ParticleSystem particles = Make("Cage").With<ParticleSystem>().With<TheEndSceneCageDestroy>().GetComponent<ParticleSystem>();

		Make("TheEnd").With<TheEndAnimationEvents>().SendMessage("SendDestroyEvent");
		Assert.True(particles.isPlaying);
	}

	[Fact]
	public void DontDestroyOnLoadKeepsTheObjectUntilTwoSecondsAfterTheMainMenuLoads ()
	{
		GameObject keeper = Make("Keeper").With<DontDestroyOnLoad>();
		Application.LoadLevel("Level_1");
		Host.Step(0.1f);
		Application.LoadLevel("MainMenu");
		Host.Step(0.1f);
		Host.Run(1.8f);
		Assert.True(keeper);
		Host.Run(0.2f);
		Assert.False(keeper);
	}

	[Fact]
	public void GetChildExtensionOrdersChildrenByNameAndFindsThemByComponent ()
	{
		Transform parent = Make("Parent").transform;
		Make("C", parent.gameObject).With<ParticleSystem>();
		Make("A", parent.gameObject);
		Make("B", parent.gameObject).With<ParticleSystem>();

		Assert.Equal("ABC", string.Concat(parent.GetChildsByName().Select(t => t.name)));
		Assert.Equal("B", parent.GetChildByName(1).name);
		Assert.Equal("BC", string.Concat(parent.GetChildsByComponent("ParticleSystem").Select(t => t.name)));
		Assert.Equal("C", parent.GetChildByComponent("ParticleSystem", 1).name);
	}
}
