/*
 * Holds one level's progress as plain mutable state: its name, finished and midway-point flags,
 * and a ScantCoinsCollected flag array.
 */
namespace PlatformerEngine
{
    public class LevelInfo
    {
        private string name;
        private bool finished;
        private bool midwayPoint;
        private bool[] scantCoinsCollected;

        public string Name { get => name; set => name = value; }
        public bool Finished { get => finished; set => finished = value; }
        public bool MidwayPoint { get => midwayPoint; set => midwayPoint = value; }
        /// <summary>
        /// The getter returns the stored array itself, so callers that write its elements change
        /// this level's record directly.
        /// </summary>
        public bool[] ScantCoinsCollected { get => scantCoinsCollected; set => scantCoinsCollected = value; }
    }
}
