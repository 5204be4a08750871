// Battle text kinds; the index of each one's prefab in GameFactory.textPrefab.
public enum GameText
{
    Damage,
    RecoveryHp,
    RecoveryMp,
    Word,
}
