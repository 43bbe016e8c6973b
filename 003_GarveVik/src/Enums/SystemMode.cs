/*
 * Defines three named system modes: online, offline and service.
 */
namespace GarveVik.Enums {
  public enum SystemMode {
    Online,
    Offline,
    Service
  }
}
