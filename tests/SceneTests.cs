using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Drarario;
using UnityEngine;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class SceneTests : IDisposable
    {
        public SceneTests()
        {
            EngineHost.Reset();
        }

        public void Dispose()
        {
            EngineHost.Reset();
        }

        /// <summary>
        /// The controller holds one clip with the given name and length. Timed states end after
        /// that clip.
        /// </summary>
        static Animator AnimatorWith(GameObject go, string clip, float length)
        {
            Animator animator = go.AddComponent<Animator>();
            animator.runtimeAnimatorController = new RuntimeAnimatorController { animationClips = new[] { new AnimationClip { name = clip, length = length } } };
            return animator;
        }

        [Fact]
        public void AvatarWithAIWalksStopsForItsEventAndWalksOn()
        {
            MapManager map = new GameObject("map").AddComponent<MapManager>();
            map.width = 2;
            GameObject go = new GameObject("avatar", typeof(Animator));
            new GameObject("model").transform.SetParent(go.transform, false);
            HomeAvatar avatar = go.AddComponent<HomeAvatar>();
            int eventsOver = 0;
            // The third callback counts finished events, and the fourth counts arrivals, as the
            // next test uses it.
            avatar.Init(7, null, () => eventsOver++, () => { });
            avatar.Speed = 4;
            avatar.EvtDuration = 0.5f;
            Vector3 start = map.GetPosition(0, 0, 0);
            avatar.Spawn(map, start, map.GetPosition(10, 0, 0));
            Animator animator = avatar.animator;

            // Without EnableAI a spawned avatar stays where it was put.
            EngineHost.Run(5);
            Assert.Equal(start, go.transform.position);

            avatar.EnableAI();
            Assert.Equal("Walk", animator.currentState);
            Assert.True(EngineHost.RunUntil(() => animator.currentState == "Idle1", 5));
            Vector3 stop = go.transform.position;
            // The avatar stops for its first event between evtDistance[0] and evtDistance[0] + 0.1
            // from the start.
            Assert.InRange(stop.x - start.x, avatar.evtDistance[0], avatar.evtDistance[0] + 0.1f);

            // During the event, EvtDuration 0.5, it stays put and the callback has not run yet.
            EngineHost.Run(20);
            Assert.Equal(stop, go.transform.position);
            Assert.Equal(0, eventsOver);

            Assert.True(EngineHost.RunUntil(() => eventsOver == 1, 5));
            Assert.Equal("Walk", animator.currentState);
            EngineHost.Run(10);
            Assert.True(go.transform.position.x > stop.x + 0.5f);
        }

        [Fact]
        public void TriggersStopTheAvatarAtItsTargetAndReachDropListeners()
        {
            MapManager map = new GameObject("map").AddComponent<MapManager>();
            GameObject go = new GameObject("avatar", typeof(Animator));
            new GameObject("model").transform.SetParent(go.transform, false);
            HomeAvatar avatar = go.AddComponent<HomeAvatar>();
            int arrived = 0;
            avatar.Init(7, null, () => { }, () => arrived++);
            avatar.Speed = 4;
            Vector3 target = map.GetPosition(6, 0, 0);
            GameObject goal = new GameObject("goal");
            goal.transform.position = target;
            goal.AddComponent<SphereCollider>().isTrigger = true;
            avatar.Spawn(map, map.GetPosition(0, 0, 0), target);
            avatar.StartMove();

            Assert.True(EngineHost.RunUntil(() => arrived == 1, 5));
            Vector3 stop = go.transform.position;
            // The trigger at the target stops the avatar 0.5 to 1.3 units short of it. The arrival
            // callback runs once, and later frames neither move it nor call again.
            Assert.InRange(Vector3.Distance(stop, target), 0.5f, 1.3f);
            EngineHost.Run(20);
            Assert.Equal(stop, go.transform.position);
            Assert.Equal(1, arrived);

            GameObject slot = new GameObject("slot");
            // BoxCollider2D defaults to a 1 x 1 box, so the slot spans -0.5 to 0.5. The item
            // overlaps at (0.5, 0.5) but not at x = 1.5 or x = 5.
            slot.AddComponent<BoxCollider2D>().isTrigger = true;
            DragDropEvent drop = slot.AddComponent<DragDropEvent>();
            List<string> calls = new List<string>();
            drop.triggerEnterListener = o => calls.Add("enter " + o.name);
            drop.triggerStayListener = o => calls.Add("stay " + o.name);
            drop.triggerExitListener = o => calls.Add("exit " + o.name);
            GameObject item = new GameObject("item");
            item.AddComponent<BoxCollider2D>();
            item.transform.position = new Vector3(5, 0, 0);
            EngineHost.Step();
            Assert.Empty(calls);

            item.transform.position = new Vector3(0.5f, 0.5f, 0);
            EngineHost.Run(2);
            item.transform.position = new Vector3(1.5f, 0, 0);
            EngineHost.Run(2);
            Assert.Equal(new[] { "enter item", "stay item", "exit item" }, calls);
        }

        [Fact]
        public void MotionStatesRuleMovingAndAttacking()
        {
            GameObject go = new GameObject("hero");
            Animator animator = AnimatorWith(go, "Attack", 0.5f);
            MotionController motion = go.AddComponent<MotionController>();
            motion.jumpSecs = 0.25f;

            motion.SetState(MotionState.Run);
            Assert.Equal("Run", animator.currentState);
            Assert.True(motion.CanMove() && motion.CanAttack());

            motion.SetState(MotionState.Attack);
            // Attack blocks moving and attacking until the 0.5 clip ends. The test expects Attack
            // after 20 frames and Idle after 35.
            Assert.False(motion.CanMove() || motion.CanAttack());
            EngineHost.Run(20);
            Assert.Equal(MotionState.Attack, motion.CurMotionState);
            EngineHost.Run(15);
            Assert.Equal(MotionState.Idle, motion.CurMotionState);

            motion.SetState(MotionState.Jump);
            // Jump allows moving but not attacking, and returns to Idle after jumpSecs.
            Assert.True(motion.CanMove());
            Assert.False(motion.CanAttack());
            EngineHost.Run(20);
            Assert.Equal(MotionState.Idle, motion.CurMotionState);

            motion.SetState(MotionState.Dead);
            // While Dead, other states are ignored. Only Born brings the motion back to Idle.
            motion.SetState(MotionState.Run);
            Assert.Equal(MotionState.Dead, motion.CurMotionState);
            Assert.False(motion.CanMove() || motion.CanAttack());
            motion.Born();
            Assert.Equal(MotionState.Idle, motion.CurMotionState);
            Assert.True(motion.CanMove() && motion.CanAttack());
        }

        [Fact]
        public void PoolHandsBackADespawnedObject()
        {
            GameObject prefab = new GameObject("coin");
            // The prefab is inactive, and the test expects spawned copies to be active.
            prefab.SetActive(false);

            GameObject first = PoolUtils.Spawn(prefab, EPoolType.Effect);
            Assert.NotSame(prefab, first);
            Assert.True(first.activeSelf);
            PoolUtils.Despawn(first, EPoolType.Effect);
            Assert.False(first.activeSelf);
            Assert.Same(first, PoolUtils.Spawn(prefab, EPoolType.Effect));
            // A despawned object is handed back first. A spawn while it is in use gives a new
            // object.
            Assert.NotSame(first, PoolUtils.Spawn(prefab, EPoolType.Effect));

            // A delayed despawn keeps the object active for the first 20 frames. The test expects
            // it inactive after 40.
            PoolUtils.Despawn(first, 0.5f, EPoolType.Effect);
            EngineHost.Run(20);
            Assert.True(first.activeSelf);
            EngineHost.Run(20);
            Assert.False(first.activeSelf);
            Assert.Same(first, PoolUtils.Spawn(prefab, EPoolType.Effect));
        }

        [Fact]
        public void BuildingCallsBackAfterPlayingItsCount()
        {
            GameObject go = new GameObject("house");
            Animator animator = AnimatorWith(go, "Open", 0.25f);
            GUIBuilding building = go.AddComponent<GUIBuilding>();
            List<string> done = new List<string>();

            // Three plays of the 0.25 Open clip take 0.75. The callback gets the clip name once,
            // after more than 40 frames, and never again.
            building.Play("Open", 3, done.Add);
            Assert.Equal("Open", animator.currentState);
            EngineHost.Run(40);
            Assert.Empty(done);
            EngineHost.Run(10);
            Assert.Equal(new[] { "Open" }, done);
            EngineHost.Run(60);
            Assert.Single(done);
        }

        [Fact]
        public void AudioReusesAFinishedEffectSourceAndMutes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "scene-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "abs"));
            using (ZipArchive zip = ZipFile.Open(Path.Combine(dir, "abs", "sfx.ab"), ZipArchiveMode.Create))
            using (BinaryWriter w = new BinaryWriter(zip.CreateEntry("Audio/hit.wav").Open()))
            {
                // 0.25 s of 8-bit mono 8 kHz silence
                w.Write("RIFF".ToCharArray()); w.Write(36 + 2000); w.Write("WAVEfmt ".ToCharArray());
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                // 2000 data bytes at 8000 bytes per second give the 0.25 s.
                w.Write("data".ToCharArray()); w.Write(2000); w.Write(new byte[2000]);
            }
            try
            {
                Application.streamingAssetsPath = dir;
                Application.persistentDataPath = Path.Combine(dir, "persistent");
                ResManager.Instance.InitAssetBundle();
                GameObject go = new GameObject("audio");
                AudioManager audio = go.AddComponent<AudioManager>();
                audio.Init();
                int before = go.GetComponentsInChildren<AudioSource>().Length;

                audio.PlayEffect("hit");
                audio.PlayEffect("hit");
                AudioSource[] sources = go.GetComponentsInChildren<AudioSource>();
                // Two overlapping effects each get a new source.
                Assert.Equal(before + 2, sources.Length);
                Assert.True(sources[before].isPlaying && sources[before + 1].isPlaying);

                EngineHost.Run(20);
                // Once the clip has finished, its source is free. The muted effect reuses it
                // instead of adding a third.
                Assert.False(sources[before].isPlaying);
                audio.IsEffectEnable = false;
                audio.PlayEffect("hit");
                Assert.Equal(before + 2, go.GetComponentsInChildren<AudioSource>().Length);
                Assert.True(sources[before].isPlaying);
                // Muting sets every effect source's volume to 0, and enabling effects again sets
                // it back to 1.
                Assert.Equal(0f, sources[before].volume);
                Assert.Equal(0f, sources[before + 1].volume);

                audio.IsEffectEnable = true;
                Assert.Equal(1f, sources[before].volume);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
