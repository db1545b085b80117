/*
 * Stores one mission's display row, with its progress kept as a ratio from 0 to 1.
 */
namespace Client_MissionData {
    public struct ViewData_Mission {
        public int id;
        public float completeRatio;
        public MissionState state;
        public GDS_ClientDefine.GDS_Mission script;

        public void SetData(MissionState _state, GDS_ClientDefine.GDS_Mission _script, long _value) {
            state = _state;
            script = _script;
            id = null != script ? script.ID : 0;
            // Grade missions use a target of 1, and others use Count. GetRatio caps the count at
            // that target, so 7 of 5 gives 1.0 and 3 of 5 gives 0.6.
            completeRatio = null != script ? GetRatio(_value, Singleton.Data.SingletonData<MissionMgr>.Instance.IsGradeMission(_script.MissionType) ? 1 : _script.Count) : 0;
        }

        public void Clear() {
            state = MissionState.None;
            script = null;
            id = 0;
            completeRatio = 0;
        }

        private float GetRatio(double _cur_count, double _max_count) {
            var value = _max_count < _cur_count ? _max_count : _cur_count;
            return (float)(value / _max_count);
        }
    }
}
