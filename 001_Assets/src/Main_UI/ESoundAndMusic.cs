/*
 * Numbers the background music tracks, 0 to 3 in declaration order.
 */
using System;

//背景音乐编号（SoundAndMusic.AudioClipList 的下标）
[Serializable]
public enum ESoundAndMusic
{
Scence_1,
Scence_2,
Scence_3,
Fight
}
