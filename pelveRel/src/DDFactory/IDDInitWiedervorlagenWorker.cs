/*
 * Created from Wiedervorlage+WiedervorlagenWorker. Besides Init, it starts and stops a timer, and
 * Wvor_Init defaults both of its flags to false.
 */
namespace pelveRel.DDFactory
{
    public interface IDDInitWiedervorlagenWorker
    {
        #region Methods

        void Init();

        void StartTimer(bool exclusive_arbeit);
        void StopTimer();

        DDretBool Vertretung_Vorhanden();
        void Delete_Vertrtung();

        void Wvor_Init(bool start = false, bool vonTimer = false);

        #endregion
    }
}
