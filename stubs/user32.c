/*
 * Stand-in for user32.dll's message queue, which Linux lacks. The build compiles it into
 * libuser32.so beside the assemblies that load DCWlanWrap, where Mono finds it for "user32.dll".
 * PostMessageW queues a message and PeekMessageW hands the window's side the next one for its
 * window: those two functions only, with one queue for the whole process.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>

typedef struct
{
    void *hwnd;
    unsigned int message;
    uintptr_t wParam;
    intptr_t lParam;
} MSG;

typedef struct node
{
    MSG msg;
    struct node *next;
} node;

static node *head, *tail;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

int PostMessageW(void *hwnd, unsigned int message, uintptr_t wParam, intptr_t lParam)
{
    node *n = malloc(sizeof *n);
    if (n == NULL)
        return 0;
    n->msg.hwnd = hwnd;
    n->msg.message = message;
    n->msg.wParam = wParam;
    n->msg.lParam = lParam;
    n->next = NULL;
    pthread_mutex_lock(&lock);
    if (tail != NULL)
        tail->next = n;
    else
        head = n;
    tail = n;
    pthread_mutex_unlock(&lock);
    return 1;
}

/* A null hwnd takes any window's messages, and min = max = 0 any message id. Bit 0 of remove
 * (PM_REMOVE) takes the message off the queue. Returns nonzero when a message was found. */
int PeekMessageW(MSG *out, void *hwnd, unsigned int min, unsigned int max, unsigned int remove)
{
    node *n, *prev = NULL;
    pthread_mutex_lock(&lock);
    for (n = head; n != NULL; prev = n, n = n->next)
        if ((hwnd == NULL || n->msg.hwnd == hwnd)
            && ((min == 0 && max == 0) || (n->msg.message >= min && n->msg.message <= max)))
            break;
    if (n != NULL)
    {
        *out = n->msg;
        if (remove & 1)
        {
            if (prev != NULL)
                prev->next = n->next;
            else
                head = n->next;
            if (tail == n)
                tail = prev;
            free(n);
        }
    }
    pthread_mutex_unlock(&lock);
    return n != NULL;
}
