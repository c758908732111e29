// Stand-in for Spine's SkeletonAnimation, a renderer of skeletal animations. Nothing is drawn:
// state and skeleton record what would play, per track, and the skin, so a host can read them.
using System.Collections.Generic;
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour {
	public Spine.AnimationState state = new Spine.AnimationState();
	public Spine.Skeleton skeleton = new Spine.Skeleton();
}

namespace Spine {
	public record TrackEntry(string name, bool loop, float delay);

	public class AnimationState {
		// Per track: the animation set now first, then those queued after it.
		public readonly Dictionary<int, List<TrackEntry>> tracks = new Dictionary<int, List<TrackEntry>>();

		public void SetAnimation(int trackIndex, string animationName, bool loop) {
			tracks[trackIndex] = new List<TrackEntry> { new TrackEntry(animationName, loop, 0) };
		}

		public void AddAnimation(int trackIndex, string animationName, bool loop, float delay) {
			if (!tracks.ContainsKey(trackIndex)) {
				tracks[trackIndex] = new List<TrackEntry>();
			}
			tracks[trackIndex].Add(new TrackEntry(animationName, loop, delay));
		}
	}

	public class Skeleton {
		public string skin;

		public void SetSkin(string skinName) {
			skin = skinName;
		}

		public void SetSlotsToSetupPose() {
		}
	}
}
