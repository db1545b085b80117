/*
 * Holds one mission category's data: table rows grouped by mission type, and the display rows
 * built from them. MissionMgr adds table rows with AddGDSMission and sorts each type's rows by ID
 * with AlignGDSMission. It then walks those sorted rows and calls AddViewData for each one, and
 * finally orders the display rows with AlignViewDataList. Each display row reads its state and
 * progress from the MissionMgr singleton, so the server's records and stats must be loaded before
 * rows are built.
 */
using System;
using System.Collections.Generic;

namespace Client_MissionData {
    class MissionCategoryData {
        /// <summary>
        /// Table rows keyed by mission type. Within one type an ID appears at most once, and rows
        /// stay in insertion order until AlignGDSMission sorts them by ID.
        /// </summary>
        private Dictionary<GDE_MissionType, List<GDS_ClientDefine.GDS_Mission>> _missionGDSDic = new Dictionary<GDE_MissionType, List<GDS_ClientDefine.GDS_Mission>>();
        public Dictionary<GDE_MissionType, List<GDS_ClientDefine.GDS_Mission>> missionGDSDic { get { return _missionGDSDic; } }

        private List<ViewData_Mission> _viewDataList = new List<ViewData_Mission>();
        /// <summary>
        /// Returns null rather than an empty list, so every caller null-checks first. When there
        /// are rows, the live list itself is returned, since a List is a reference.
        /// </summary>
        public List<ViewData_Mission> viewDataList { get { return (null != _viewDataList && 0 < _viewDataList.Count) ? _viewDataList : null; } }

        public MissionCategoryData() {
        }

        public void AddGDSMission(GDS_ClientDefine.GDS_Mission _script) {
            if (null == _script)
                return;

            List<GDS_ClientDefine.GDS_Mission> list;
            if (_missionGDSDic.TryGetValue(_script.MissionType, out list)) {
                // FindIndex gives -1 only when no row with this ID is in the type's list, so a
                // repeated ID is dropped.
                if (0 > list.FindIndex(data => { return data.ID == _script.ID; }))
                    list.Add(_script);
            } else {
                list = new List<GDS_ClientDefine.GDS_Mission>();
                list.Add(_script);
                _missionGDSDic.Add(_script.MissionType, list);
            }                       
        }

        public void AddViewData(GDS_ClientDefine.GDS_Mission _script, bool _is_find_id = false) {
            // With _is_find_id, rows are matched by mission ID. Otherwise they are matched by
            // mission type, so outside Management each type keeps a single row that later missions
            // of that type overwrite.
            var findIndex = _is_find_id ? _viewDataList.FindIndex(data => { return data.id == _script.ID; })
                : _viewDataList.FindIndex(data => { return data.script.MissionType == _script.MissionType; });

            var missionState = Singleton.Data.SingletonData<MissionMgr>.Instance.FindMissionState(_script.ID, _script.MissionType, _script.RepeatType);
            var curCount = Singleton.Data.SingletonData<MissionMgr>.Instance.GetMissionCurCount(_script, missionState);
            // Management rows are always appended, so that category can list several missions of
            // one type at once.
            if (0 <= findIndex && GDE_Mission_Category.GDE_MSCT_Management != _script.MissionCategory)
            {
                // ViewData_Mission is a struct and the list indexer returns a copy, so the changed
                // copy has to be written back.
                ViewData_Mission viewData_Mission = _viewDataList[findIndex];
                viewData_Mission.SetData(missionState, _script, curCount);
                _viewDataList[findIndex] = viewData_Mission;
            }                
            else
            {
                ViewData_Mission viewData_Mission = new ViewData_Mission();
                viewData_Mission.SetData(missionState, _script, curCount);
                _viewDataList.Add(viewData_Mission);
            }                
        }

        public void RemoveViewData(int _mission_id) {
            var findIndex = _viewDataList.FindIndex(data => { return data.id == _mission_id; });
            if (0 <= findIndex)
                _viewDataList.RemoveAt(findIndex);
        }

        public void AlignViewDataList() {
            var list = viewDataList;
            if (null != list)
                list.Sort(new ViewDataCompare());
        }

        public void AlignGDSMission() {
            foreach(var script in _missionGDSDic) {
                script.Value.Sort((x, y) => x.ID.CompareTo(y.ID));
            }
        }

        public int GetViewCount() {
            var list = viewDataList;
            return null != list ? list.Count : 0;
        }

        public bool IsViewDatState(MissionState _state) {
            var list = viewDataList;
            if (null == list)
                return false;

            var findIndex = list.FindIndex(data => { return data.state == _state; });
            return 0 <= findIndex;
        }

        public void ClearData() {
            ClearGDSDic();
            ClearViewData();
        }

        private void ClearGDSDic() {
            if (null == _missionGDSDic || 0 >= _missionGDSDic.Count)
                return;

            // Each inner list is emptied as well, so a list fetched earlier through missionGDSDic
            // ends up empty too.
            foreach (var item in _missionGDSDic)
                item.Value.Clear();

            _missionGDSDic.Clear();
        }

        public void ClearViewData() {
            if (null == _viewDataList || 0 >= _viewDataList.Count)
                return;

            for (int i = 0, max_i = _viewDataList.Count; max_i > i; ++i)
                _viewDataList[i].Clear();
            _viewDataList.Clear();
        }

        private class ViewDataCompare : IComparer<ViewData_Mission> {

            public int Compare(ViewData_Mission _left, ViewData_Mission _right) {
                // Sorts by state in the enum's numeric order, then by ratio with the highest
                // first, then by ID ascending. For example, two rows with equal state and ratios
                // 0.6 and 0.2 put the 0.6 row first.
                var compareValue = _left.state.CompareTo(_right.state);
                if (0 == compareValue) {
                    compareValue = _right.completeRatio.CompareTo(_left.completeRatio);
                    if(0 == compareValue)
                        return _left.id.CompareTo(_right.id);
                }

                return compareValue;
            }
        }
    }
}
