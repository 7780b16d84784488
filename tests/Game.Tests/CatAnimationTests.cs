using System.Collections.Generic;
using GameCodeShared;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The cat's AnimationQueue, driven the way MainInteractionScript drives it: a sequence pushed on its player.
    public class CatAnimationTests
    {
        static AnimationSequenceItem Item(string _name) { return new AnimationSequenceItem { name = _name }; }

        [Fact]
        public void PushedSequencePlaysItsClipsInOrderThenAQueuedDelegateFires()
        {
            PlayerLoop.Reset();
            GameObject cub = new GameObject("Cub");
            Animation animation = cub.AddComponent<Animation>();
            AnimationQueue queue = cub.AddComponent<AnimationQueue>();
            AnimationSequence seq = new AnimationSequence { name = "Stretch", anims = new[] { Item("Cat_Stretch"), Item("Cat_Sit") } };
            AnimationSequenceInstance inst = queue.sequences.Push(seq);

            List<string> seen = new List<string>();
            for (int frame = 0; frame < 120 && !seen.Contains("delegate"); frame++)
            {
                PlayerLoop.Step();
                foreach (string clip in new[] { "Cat_Stretch", "Cat_Sit" })
                {
                    if (animation.IsPlaying(clip) && !seen.Contains(clip)) seen.Add(clip);
                }
                if (seen.Count == 2 && seen[1] == "Cat_Sit")
                {
                    queue.QueueDelegate(_q => seen.Add("delegate"));
                    seen.Add("queued");
                }
            }

            Assert.Equal(new[] { "Cat_Stretch", "Cat_Sit", "queued", "delegate" }, seen);
            Assert.Empty(PlayerLoop.Exceptions);
            // The 1-second clips cross-fade by 0.3 s: the second ends 1.7 s after the first began.
            Assert.InRange(Time.time, 1.7f, 1.8f);
            Assert.Equal(AnimationSequence.State.Frozen, inst.state);
            PlayerLoop.Step();
            Assert.Equal(0, queue.sequences.RequestCount);
        }
    }
}
