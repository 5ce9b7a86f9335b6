/* Stand-in for kernel32's SetThreadExecutionState under Mono on Linux, reached through the
 * dllmap in stubs/App.config. Linux has no such power request: this keeps the state that the
 * program asks for and returns the previous one, as the call does. */
#include <stdint.h>

#define ES_CONTINUOUS 0x80000000u

static uint32_t state = ES_CONTINUOUS;

uint32_t SetThreadExecutionState(uint32_t flags)
{
    uint32_t previous = state;
    if (flags & ES_CONTINUOUS)
        state = flags;
    return previous;
}
