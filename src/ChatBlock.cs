/*
 * Rate-limits and times out club chat sends. Each send is recorded with the current server time,
 * entries are pruned once about ten seconds old, and five or more recent entries put a ten-second
 * block on. The chat manager's per-frame Update counts the block down and prunes stale entries.
 * Its send path reads HasBlockSeconds before recording a send and calls AddFastSendBlock when
 * AddSendTimeData reports too many. Recorded entries are recycled through a pool instead of being
 * allocated anew.
 */
using UnityEngine;
using System.Collections.Generic;

using _Log = common.log;

//================================================================
// 채팅 제한
// - 채팅 제한은 다음 경우에 발생한다.
// -- 도배 방지(일정기간 내에 어느정도 컴백 이상을 보낸 경우 채팅 제한)
// -- 신고
//================================================================
public static class ChatBlock
{

    //===============================================================================
    private static float _remainBlockSeconds = 0.0f;

    //===============================================================================
    // 임시 메시지 보관 시간
    private static int RELEASE_TEMP_MSG_SECONDS = 10;
    
    // 과속을 판단하기 위해, 일정 시간 내 몇번 보낼 수 있는지 판단
    private static int OVERFLOW_SEND_BLOCK_COUNT = 5;
    
    // 과속시 제재 시간(초)
    private static int FAST_SEND_BLOCK_SECONDS = 10;
    
    //===============================================================================
    private static List<SendTimeData> _tempSendTimeList = new List<SendTimeData>();
    /// <summary>
    /// Pool that recycles SendTimeData objects; entries go back to it whenever they leave
    /// _tempSendTimeList.
    /// </summary>
    private static SelfPoolClass<SendTimeData> _poolSendTimeData = new SelfPoolClass<SendTimeData>();

    //===============================================================================
    //
    // Member => Properties
    //

    public static bool HasBlockSeconds { get { return _remainBlockSeconds > 0.0f; } }
    
    /// <summary>
    /// Rounds the remaining block time up for display, so 9.2 seconds left shows as 10 and 0.1
    /// shows as 1.
    /// </summary>
    public static int remainBlockSecond { get { return Mathf.CeilToInt(_remainBlockSeconds); } }

    //===============================================================================
    //
    // Manager => Operations
    //
    
    public static void Init() 
    {
        // Same as Clear: ends any running block and returns every recorded send to the pool.
        Clear();
    }

    public static void Clear() 
    {
        _remainBlockSeconds = 0.0f;
        ClearSendTimeData();
    }

    //===============================================================================
    public static void AddFastSendBlock() 
    {
        // Adds to the remaining time rather than replacing it, so a leftover small negative
        // remainder (see Update) slightly shortens the new block, e.g. -0.02 + 10 = 9.98.
        AddBlockSeconds(FAST_SEND_BLOCK_SECONDS);
    }

    private static void AddBlockSeconds(float _add_seconds) 
    {
        _remainBlockSeconds += _add_seconds;
    }

    //===============================================================================
    public static void Update(float _deltaTime) 
    {
        // Only counts down while positive; the last frame can overshoot below zero, which
        // HasBlockSeconds still reads as not blocked.
        if (0.0f < _remainBlockSeconds) {
            _remainBlockSeconds -= _deltaTime;
        }
        // Pruning runs every frame whether or not a block is active, so the recent-send count
        // keeps dropping during a block.
        RemoveSendTimeDatas();
    }

    //===============================================================================
    public static bool AddSendTimeData(string _msg) 
    {
        // When no LobbyManager exists, or the pool yields no instance, nothing is recorded, but
        // the return value is still decided by the entries already held.
        if(null != LobbyManager.Get())
        {
            var date = LobbyManager.Get().CurrentServerTime;
            var sendTimeData = _poolSendTimeData.Load();
            if(null != sendTimeData)
            {
                sendTimeData.Reset(date, _msg);
                _tempSendTimeList.Add(sendTimeData);
            }
        }

        // True once five or more sends are held; the caller then applies the ten-second block.
        return OVERFLOW_SEND_BLOCK_COUNT <= _tempSendTimeList.Count;
    }
        
    private static void RemoveSendTimeDatas()
    {
        // Nothing to prune when empty; this also skips the LobbyManager lookup.
        int count = _tempSendTimeList.Count;
        if (0 >= count) {
            return;
        }

        if(null == LobbyManager.Get()) {
            return;
        }
        var date = LobbyManager.Get().CurrentServerTime;
        
        // Server time is used for both recording and pruning, so the age is measured on the server
        // clock, not on frame time.
        long nowTicks = date.Ticks;
        SendTimeData data = null;
        // Walks backwards so that removing an entry does not shift the entries still to be
        // visited.
        for (int i = count - 1; 0 <= i; --i) {
            data = _tempSendTimeList[i];
            if(null == data) {
                continue;
            }
            // 100나노초 단위(10^-7)
            long diff = nowTicks - data.sendDate.Ticks;
            // Ticks are 100-nanosecond units, so 95,000,000 ticks is 9.5 seconds, which rounds up
            // to 10 and is removed; because of the rounding, any entry older than 9 seconds goes.
            int diffSeconds = Mathf.CeilToInt(diff * 1E-7f);
            if(RELEASE_TEMP_MSG_SECONDS <= diffSeconds) {
                Debug.LogFormat("diff seconds = {0} msg = {1}", diffSeconds, data.msg);
                // Taken out of the list first and then handed back to the pool, so a pooled
                // instance is never still listed.
                _tempSendTimeList.Remove(data);
                _poolSendTimeData.Unload(data);
            }
        }
    }
            
    private static void ClearSendTimeData() 
    {
        int count = _tempSendTimeList.Count;
        if (0 >= count) {
            return;
        }
        
        // Returns every listed entry to the pool, walking backwards so removals do not disturb the
        // index.
        for (int i = count - 1; 0 <= i; --i) {      
            var data = _tempSendTimeList[i];
            if(null == data) {
                continue;
            }

            _tempSendTimeList.Remove(data);
            _poolSendTimeData.Unload(data);
        }
        
        // Also drops any null entries that the loop skipped.
        _tempSendTimeList.Clear();
    }

    //===============================================================================
    // ChatBlock.SendTimeData
    //===============================================================================
    public class SendTimeData 
    {
        /// <summary>
        /// Server time at which the send was recorded; the only value the pruning compares.
        /// </summary>
        public System.DateTime sendDate { get; private set; }
        /// <summary>
        /// Kept only for the pruning log line.
        /// </summary>
        public string msg { get; private set; }

        //===============================================================================
        public SendTimeData() 
        {
        }

        //===============================================================================
        public void Reset(System.DateTime _date, string _msg) 
        {
            sendDate = _date;
            msg = _msg;
        }
    }
}
