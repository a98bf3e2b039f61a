/*
 * Positional record pairing an integer role and number with container and item lists.
 */
using System.Collections.Generic;

namespace CalriTra.ZenroVia.Models
{
  public record OrderContainer(int Role, string Number, List<Container> Containers, List<Item> Items);
}
